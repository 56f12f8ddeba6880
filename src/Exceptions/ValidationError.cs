namespace LannoMex.Exceptions
{
    /// <summary>
    /// One failed rule: the property it names and why it failed.
    /// </summary>
    public class ValidationError
    {
        public string PropertyName { get; }

        public string ErrorMessage { get; }

        public ValidationError(string propertyName, string errorMessage)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
        }
    }
}
