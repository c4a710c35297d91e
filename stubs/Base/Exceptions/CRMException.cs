/*
 * Stand-in for the maker's CYVITIX.Service.Base library: a failure of the CRM behind a service.
 */
namespace CYVITIX.Service.Base.Exceptions;

public class CRMException : Exception
{
}
