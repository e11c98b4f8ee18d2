using Valneno.Xml;
using System.Globalization;
using System.Threading;
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Utils.Localizations
{
    /// <summary>
    /// Applies the language chosen in configuration to a thread's culture and UI culture.
    /// </summary>
    public class ThreadLanguageSet
    {
        /// <summary>
        /// 引用设备本地语言设置
        /// </summary>
        public Thread LanguageSet(Thread td)
        {
            Thread td1 = td;
            // The stored value is compared with ESoftLanguage names, so it must match an enum name
            // exactly.
            string l = VarConfig.GetValue("Language");

            // Both culture and UI culture are set, so number and date formatting change along with
            // the resources shown.
            if (l == ESoftLanguage.Chinese.ToString())
            {
                td1.CurrentCulture = new CultureInfo("zh-cn");
                td1.CurrentUICulture = new CultureInfo("zh-cn");
            }
            else if (l == ESoftLanguage.English.ToString())
            {
                td1.CurrentCulture = new CultureInfo("en-US");
                td1.CurrentUICulture = new CultureInfo("en-US");
            }
            else if (l == ESoftLanguage.Poland.ToString())
            {
                td1.CurrentCulture = new CultureInfo("pl-PL");
                td1.CurrentUICulture = new CultureInfo("pl-PL");
            }
            else if (l == ESoftLanguage.France.ToString())
            {
                td1.CurrentCulture = new CultureInfo("fr-FR");
                td1.CurrentUICulture = new CultureInfo("fr-FR");
            }
            else if (l == ESoftLanguage.Italian.ToString())
            {
                td1.CurrentCulture = new CultureInfo("it-IT");
                td1.CurrentUICulture = new CultureInfo("it-IT");
            }

            // An unknown or missing language leaves the thread's cultures unchanged; the same
            // thread object is returned for chaining.
            return td1;
        }
    }
}
