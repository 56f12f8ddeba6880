namespace LannoMex.Models
{
    /// <summary>
    /// What every call needs: the key sent in the query, the token sent as a Bearer header, and the
    /// address the endpoint paths are appended to.
    /// </summary>
    public interface ICyteTraSettings
    {
        string ApiKey { get; set; }

        string AuthToken { get; set; }

        string BaseUrl { get; set; }
    }
}
