// Stand-in for Google.Apis.People.v1 (the older People client): only its Scope names, which the
// callers pass to the sign-in.
namespace Google.Apis.People.v1
{
    public class PeopleService
    {
        public class Scope
        {
            public const string Contacts = "https://www.googleapis.com/auth/contacts";
            public const string UserAddressesRead = "https://www.googleapis.com/auth/user.addresses.read";
            public const string UserinfoProfile = "https://www.googleapis.com/auth/userinfo.profile";
        }
    }
}
