namespace NSEC.Controls.Models
{
    /// <summary>
    /// Defines user type.
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// Being zero, Both is the default for unset UserType fields.
        /// </summary>
        Both,
        Nis,
        Des
    }
}
