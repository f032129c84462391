namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// Sound played on a notice. Default is the zero value, so a config saved with Default loads
    /// back as Default.
    /// </summary>
    public enum SoundNotificationType
    {
        Default = 0
    }

    /// <summary>
    /// The outcome of ActivationHelper.ActivateKey.
    /// </summary>
    public enum ActivationResult
    {
        Activated,
        ActivationsCountExceeded,
        Failed
    }

    /// <summary>
    /// The kinds of Outlook item that NotifiableObject wraps.
    /// </summary>
    public enum NotifiableObjectType
    {
        Mail,
        Post,
        Document,
        Task,
        Appointment
    }
}
