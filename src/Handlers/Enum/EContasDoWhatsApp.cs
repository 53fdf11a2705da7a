/*
 * Five account slots numbered 1 to 5, so no member has the enum's default value of 0.
 */
namespace BootWhats.Handlers.Enum
{
    public enum EContasDoWhatsApp
    {
        ContasDoWhatsApp01 = 1,
        ContasDoWhatsApp02 = 2,
        ContasDoWhatsApp03 = 3,
        ContasDoWhatsApp04 = 4,
        ContasDoWhatsApp05 = 5,
    }
}
