/*
 * Stand-in for the maker's datastore library (CYVITIX.Service.Datastore.Postgres): the enums that
 * the contract's models use.
 */
namespace CYVITIX.Service.Datastore.Postgres.Enums;

public enum ContactType
{
    Contact,
    Lead,
    Unknown
}

public enum GDPRStatus
{
    NotConsented,
    Consented
}

public enum SocialPlatformType
{
    LinkedIn,
    Facebook,
    Twitter
}

public enum CustomFieldType
{
    Text,
    Number,
    Decimal,
    Date,
    Boolean,
    PickList
}
