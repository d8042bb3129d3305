namespace OBDETO.CM15.Adapter.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OBDETO.CM15.Adapter.Properties.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static byte[] ORGCRT
        {
            get
            {
                object obj = ResourceManager.GetObject("ORGCRT", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] ORGCRT20100701
        {
            get
            {
                object obj = ResourceManager.GetObject("ORGCRT20100701", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] ORGCRT20110302
        {
            get
            {
                object obj = ResourceManager.GetObject("ORGCRT20110302", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] SERVERPEM
        {
            get
            {
                object obj = ResourceManager.GetObject("SERVERPEM", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] SERVERPEM20100701
        {
            get
            {
                object obj = ResourceManager.GetObject("SERVERPEM20100701", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] SERVERPEM20110302
        {
            get
            {
                object obj = ResourceManager.GetObject("SERVERPEM20110302", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
