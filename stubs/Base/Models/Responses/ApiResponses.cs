/*
 * Stand-in for the maker's CYVITIX.Service.Base library: the REST bodies that ApiController's
 * Format* helpers answer with.
 */
namespace CYVITIX.Service.Base.Models.Responses;

public class ObjectResponse<T>
{
    public T Data { get; set; }

    public ObjectResponse(T data)
    {
        Data = data;
    }
}

public class ListResponse<T>
{
    public T[] Data { get; set; }

    public ListResponse(T[] data)
    {
        Data = data;
    }
}

public class PagedListResponse<T>
{
    public T[] Data { get; set; }

    public PaginationData Pagination { get; set; }

    public PagedListResponse(T[] data, PaginationData pagination)
    {
        Data = data;
        Pagination = pagination;
    }
}

public class ServiceNotAvaliableResponse
{
    public string Message { get; set; }

    public ServiceNotAvaliableResponse(string serviceName)
    {
        Message = $"{serviceName} is not available";
    }
}

public class NotFoundResponse
{
    public string Message { get; set; }

    public NotFoundResponse(string message)
    {
        Message = message;
    }
}

public class UnauthorizedResponse
{
}
