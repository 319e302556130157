namespace Lanroren_Ko.Core.Enums
{
    /// <summary>
    /// Represents the status of an account as it moves through its lifecycle.
    /// </summary>
    public enum AccountStatus
    {
        /// <summary>
        /// Represents a type of <see cref="AccountStatus"/> that is inactive or has never been active.
        /// </summary>
        Inactive = 0,

        /// <summary>
        /// Represents a type of <see cref="AccountStatus"/> that is accessible and ready to perform transactions.
        /// </summary>
        Active = 1,

        /// <summary>
        /// Represents a type of <see cref="AccountStatus"/> that is pending or hanging, but is still not fully executed.
        /// </summary>
        Pending = 2,

        /// <summary>
        /// Represents a type of <see cref="AccountStatus"/> that is temporarily suspended.
        /// </summary>
        Suspended = 3,

        /// <summary>
        /// Represents a type of <see cref="AccountStatus"/> that has been terminated or permanently disabled.
        /// </summary>
        Terminated = 4
    }
}
