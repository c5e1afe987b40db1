namespace DAL
{
    /// <summary>
    /// Represents the base data provider class.
    /// </summary>
    public abstract class BaseDataProvider
    {
        #region Constructor 
        /// <summary>
        /// Initializes a new instance of the BaseDataProvider class.
        /// </summary>
        internal BaseDataProvider()
        { }
        #endregion
    }
}
