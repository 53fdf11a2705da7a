// Stand-in for the data classes of Google.Apis.PeopleService.v1 (Google People API v1): the fields
// the callers read and write. They are also the shape of the local account file (camelCase JSON).
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Google.Apis.PeopleService.v1.Data
{
    public class Person
    {
        public string ResourceName { get; set; }
        [JsonProperty("etag")] public string ETag { get; set; }
        public PersonMetadata Metadata { get; set; }
        public IList<Name> Names { get; set; }
        public IList<Nickname> Nicknames { get; set; }
        public IList<PhoneNumber> PhoneNumbers { get; set; }
        public IList<EmailAddress> EmailAddresses { get; set; }
        public IList<Address> Addresses { get; set; }
        public IList<Gender> Genders { get; set; }
        public IList<Photo> Photos { get; set; }
        public IList<Relation> Relations { get; set; }
        public IList<Biography> Biographies { get; set; }
        public IList<Birthday> Birthdays { get; set; }
        public IList<Organization> Organizations { get; set; }
        public IList<Occupation> Occupations { get; set; }
        public IList<Membership> Memberships { get; set; }
    }

    public class PersonMetadata
    {
        public IList<Source> Sources { get; set; }
    }

    public class Source
    {
        /// <summary>Last change, RFC 3339 text such as "2024-03-01T12:30:00Z".</summary>
        public string UpdateTime { get; set; }
    }

    public class Name
    {
        public string HonorificPrefix { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string FamilyName { get; set; }
    }

    public class Nickname { public string Value { get; set; } }

    public class PhoneNumber
    {
        public string Value { get; set; }
        public string CanonicalForm { get; set; }
        public string Type { get; set; }
    }

    public class EmailAddress { public string Value { get; set; } }

    public class Address
    {
        public string Type { get; set; }
        public string PoBox { get; set; }
        public string StreetAddress { get; set; }
        public string ExtendedAddress { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class Gender { public string Value { get; set; } }

    public class Photo { public string Url { get; set; } }

    public class Relation { public string Person { get; set; } }

    public class Biography { public string Value { get; set; } }

    public class Birthday
    {
        public Date Date { get; set; }
        public string Text { get; set; }
    }

    public class Date
    {
        public int? Year { get; set; }
        public int? Month { get; set; }
        public int? Day { get; set; }
    }

    public class Organization
    {
        public string Name { get; set; }
        public string Title { get; set; }
    }

    public class Occupation { public string Value { get; set; } }

    public class Membership
    {
        public ContactGroupMembership ContactGroupMembership { get; set; }
    }

    public class ContactGroupMembership
    {
        /// <summary>The group's id: its resource name without "contactGroups/".</summary>
        public string ContactGroupId { get; set; }
    }

    public class ContactGroup
    {
        public string ResourceName { get; set; }
        [JsonProperty("etag")] public string ETag { get; set; }
        public string Name { get; set; }
        public string FormattedName { get; set; }
        public string GroupType { get; set; }
        /// <summary>Counted from the people's memberships when listed; not kept in the file.</summary>
        public int? MemberCount { get; set; }
    }

    public class ListConnectionsResponse
    {
        public IList<Person> Connections { get; set; }
        public string NextPageToken { get; set; }
    }

    public class ListContactGroupsResponse
    {
        public IList<ContactGroup> ContactGroups { get; set; }
        public string NextPageToken { get; set; }
    }

    public class CreateContactGroupRequest
    {
        public ContactGroup ContactGroup { get; set; }
    }

    public class ModifyContactGroupMembersRequest
    {
        public IList<string> ResourceNamesToAdd { get; set; }
        public IList<string> ResourceNamesToRemove { get; set; }
    }

    public class ModifyContactGroupMembersResponse
    {
    }

    public class Empty
    {
    }
}
