namespace CheReAd.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CheReAd.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string EmptyScanList
        {
            get
            {
                return ResourceManager.GetString("EmptyScanList");
            }
        }

        internal static string ErrorChangeAccount
        {
            get
            {
                return ResourceManager.GetString("ErrorChangeAccount");
            }
        }

        internal static string ErrorDisableAccount
        {
            get
            {
                return ResourceManager.GetString("ErrorDisableAccount");
            }
        }

        internal static string ErrorEnableAccount
        {
            get
            {
                return ResourceManager.GetString("ErrorEnableAccount");
            }
        }

        internal static string InputNameAndPwd
        {
            get
            {
                return ResourceManager.GetString("InputNameAndPwd");
            }
        }

        internal static string SubmitDelAccount
        {
            get
            {
                return ResourceManager.GetString("SubmitDelAccount");
            }
        }

        internal static string SubmitDelAccount2
        {
            get
            {
                return ResourceManager.GetString("SubmitDelAccount2");
            }
        }

        internal static string SubmitDisableAccount
        {
            get
            {
                return ResourceManager.GetString("SubmitDisableAccount");
            }
        }

        internal static string SubmitEnableAccount
        {
            get
            {
                return ResourceManager.GetString("SubmitEnableAccount");
            }
        }

        internal static string SuccessChangeAccount
        {
            get
            {
                return ResourceManager.GetString("SuccessChangeAccount");
            }
        }

        internal static string SuccessDelAccount
        {
            get
            {
                return ResourceManager.GetString("SuccessDelAccount");
            }
        }

        internal static string SuccessDisableAccount
        {
            get
            {
                return ResourceManager.GetString("SuccessDisableAccount");
            }
        }

        internal static string SuccessEnableAccount
        {
            get
            {
                return ResourceManager.GetString("SuccessEnableAccount");
            }
        }

        internal static string UnknownRecords
        {
            get
            {
                return ResourceManager.GetString("UnknownRecords");
            }
        }

        internal static string WMIErrors
        {
            get
            {
                return ResourceManager.GetString("WMIErrors");
            }
        }

        internal static string WarningWhenDomainNotFound
        {
            get
            {
                return ResourceManager.GetString("WarningWhenDomainNotFound");
            }
        }

        internal static string WarningWhenSelectAccount
        {
            get
            {
                return ResourceManager.GetString("WarningWhenSelectAccount");
            }
        }
    }
}
