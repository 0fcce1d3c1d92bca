namespace SYRIVO.Sdk.Core {
	/// <summary>
    /// Allows the setting of the current logging level.
	/// </summary>
	public enum LogLevel {
        /// <summary>
        /// Debugging log level.
        /// </summary>
        Debug,

        /// <summary>
        /// Error logging level.
        /// </summary>
		Error
	}
}
