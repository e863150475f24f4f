namespace ObmeNia.Logger
{
    public class ObmeNiaFactory
    {
        #region Variables

        private static ObmeNiaLogger _INSTANCE;

        #endregion
        #region Public Methods

        public static ObmeNiaLogger Default(string applicationKey, string deviceKey, string ownerKey, string layout, bool isTakingPictureEnabled)
        {
            // Only the first call creates the logger. Later calls ignore their arguments and
            // return that first instance.
            lock (typeof(ObmeNiaLogger))
                if (_INSTANCE == null)
                    _INSTANCE = new ObmeNiaLogger(applicationKey, deviceKey, ownerKey, layout, isTakingPictureEnabled);

            return _INSTANCE;
        }


        #endregion
    }
}
