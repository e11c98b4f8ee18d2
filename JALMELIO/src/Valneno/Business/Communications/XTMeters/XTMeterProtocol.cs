/*
 * Protocol for XTmeter devices that supplies its display name and creates an XTMeterParser as its
 * parser.
 */
using Valneno.Communication.Protocols;

namespace Valneno.Business.Communications.XTMeters
{
    public class XTMeterProtocol : Protocol
    {
        #region Protocol Members

        public override string FriendlyName
        {
            get { return "XTmeter协议"; }
        }

        protected override Parser ConstructParser()
        {
            return new XTMeterParser();
        }

        #endregion
    }
}
