/*
 * Two timer actions, Start and Stop, which take the default values 0 and 1.
 */
namespace BootWhats.Handlers.Enum
{
    public enum EtimerAcao
    {
        Start,
        Stop
    }
}
