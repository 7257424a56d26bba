namespace ACCBAS.Properties {

    /// <summary>
    ///   用於查閱當地語系化字串等的強類型資源。
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ACCBAS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   列印條件視窗左側圖片 (its art is missing: a blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap PrintLeft {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PrintLeft")));
            }
        }

        /// <summary>
        ///   搜尋條件視窗左側圖片 (its art is missing: a blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap searchleft {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("searchleft")));
            }
        }

        /// <summary>
        ///   編輯視窗左側圖片 (its art is missing: a blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap editleft {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("editleft")));
            }
        }
    }
}
