namespace PRIDENO.WinFormApp.Properties
{
    /// <summary>
    /// 强类型资源类：Frm_Main 用它取一键限速按钮的开、关两张图片。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("PRIDENO.WinFormApp.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 限速开
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("限速开"); }
        }

        internal static global::System.Drawing.Bitmap 限速关
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("限速关"); }
        }
    }
}
