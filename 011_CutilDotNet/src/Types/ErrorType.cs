namespace CutilDotNet.Types
{
    /// <summary>
    /// Error results
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// No Error
        /// </summary>
        OK = 0,

        /// <summary>
        /// Success, same value as OK
        /// </summary>
        SUCCEEDED = OK,

        /// <summary>
        /// General failure
        /// </summary>
        FAILED = 1,

        /// <summary>
        /// Required ressource not found
        /// </summary>
        E_NOT_FOUND = 1005,

        /// <summary>
        /// Cannot read in file
        /// </summary>
        E_F_READ = 1006,

        /// <summary>
        /// Cannot write to file
        /// </summary>
        E_F_WRITE = 1007,

        /// <summary>
        /// A function has been called with illegal parameters
        /// </summary>
        E_ILL_PARAM = 3011,

        /// <summary>
        /// Impossible goal
        /// </summary>
        E_IMPOSSIBLE = 2360,

        /// <summary>
        /// Program error
        /// </summary>
        E_PROG_WRONG = 5000,

        /// <summary>
        /// The result of a formula is not a valid value
        /// </summary>
        FormulaResultIsNotValid = 5001
    }
}
