namespace Velsalor.Logging
{
	/// <summary>
	/// Log level
	/// </summary>
	public enum LogLevel : int
	{
        /// <summary> Debug </summary>
		DEBUG = 100,

        /// <summary> Information </summary>
		INFO = 200,

        /// <summary> Warning </summary>
		WARNING = 300,

        /// <summary> Error </summary>
		ERROR = 400,

        /// <summary> Critical </summary>
		CRITICAL = 500,
	}
}
