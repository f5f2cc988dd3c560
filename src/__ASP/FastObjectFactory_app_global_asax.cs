namespace __ASP {
    
    
    /// <summary>
    ///<para>Provides objects that are inherited from one of the following types:
    ///<see cref="System.Web.UI.Page"/>, <see cref="System.Web.UI.UserControl"/>,
    ///<see cref="System.Web.UI.MasterPage"/>, <see cref="System.Web.HttpApplication"/>,
    ///<see cref="System.Web.UI.TemplateControl"/>.</para>
    ///</summary>
    /// <internalonly/>
    internal class FastObjectFactory_app_global_asax {
        
        /// <summary>
        /// The private constructor keeps this type from being instantiated; it only holds the
        /// static factory method.
        /// </summary>
        private FastObjectFactory_app_global_asax() {
        }
        
        /// <summary>
        ///<para>Creates an instance of the ASP.global_asax class.</para>
        ///</summary>
        /// <internalonly/>
        private static object Create_ASP_global_asax() {
            // Each call returns a new instance; nothing is cached or shared between calls.
            return new ASP.global_asax();
        }
    }
}
