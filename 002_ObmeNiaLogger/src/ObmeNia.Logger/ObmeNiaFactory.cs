namespace ObmeNia.Logger
{
    public class ObmeNiaFactory
    {
        #region Variables

        private static ObmeNiaLogger _INSTANTCE;

        #endregion
        #region Public Methods

        public static ObmeNiaLogger Default(string applicationKey, string deviceKey, string ownerKey, string layout, bool isTakingPictureEnabled)
        {
            lock (typeof(ObmeNiaLogger))
                if (_INSTANTCE == null)
                    _INSTANTCE = new ObmeNiaLogger(applicationKey, deviceKey, ownerKey, layout, isTakingPictureEnabled);

            return _INSTANTCE;
        }


        #endregion
    }
}
