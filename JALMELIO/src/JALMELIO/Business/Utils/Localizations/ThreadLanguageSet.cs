/*
 * Sets both the formatting culture and the UI culture of the given thread from the Language value
 * in VarConfig, covering five languages, and returns that same thread.
 */
using Valneno.Xml;
using System.Globalization;
using System.Threading;
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Utils.Localizations
{
    public class ThreadLanguageSet
    {
        /// <summary>
        /// 引用设备本地语言设置
        /// </summary>
        public Thread LanguageSet(Thread td)
        {
            string language = VarConfig.GetValue("Language");

            // The value must equal an ESoftLanguage member name exactly, such as Chinese; any
            // other value leaves the thread's cultures unchanged.
            if (language == ESoftLanguage.Chinese.ToString())
            {
                // Setting CurrentCulture as well as CurrentUICulture also changes how number and
                // date text is parsed and formatted on this thread.
                td.CurrentCulture = new CultureInfo("zh-cn");
                td.CurrentUICulture = new CultureInfo("zh-cn");
            }
            else if (language == ESoftLanguage.English.ToString())
            {
                td.CurrentCulture = new CultureInfo("en-US");
                td.CurrentUICulture = new CultureInfo("en-US");
            }
            else if (language == ESoftLanguage.Poland.ToString())
            {
                td.CurrentCulture = new CultureInfo("pl-PL");
                td.CurrentUICulture = new CultureInfo("pl-PL");
            }
            else if (language == ESoftLanguage.France.ToString())
            {
                td.CurrentCulture = new CultureInfo("fr-FR");
                td.CurrentUICulture = new CultureInfo("fr-FR");
            }
            else if (language == ESoftLanguage.Italian.ToString())
            {
                td.CurrentCulture = new CultureInfo("it-IT");
                td.CurrentUICulture = new CultureInfo("it-IT");
            }

            return td;
        }
    }
}
