/*
 * Configuration settings for a chat model, its key, a system message and a bookmark JSON schema.
 */
namespace CYVITIX.Directory.Contract.Models;

public class OpenAIConfiguration
{
    public string OpenAPIKey { get; set; }

    public string OpenAPIChatModel { get; set; }

    public string QuestionAnsweringSystemMessage { get; set; }

    public string BookmarkJsonSchema { get; set; }

    /// <summary>
    /// Defaults to 6, but the type is nullable, so it can still be set to null.
    /// </summary>
    public int? PollyRetryCount { get; set; } = 6;
}
