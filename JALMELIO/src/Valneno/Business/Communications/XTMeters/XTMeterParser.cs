/*
 * Supplies the Parser base with XT meter ports in a fixed order: BracketPort, SyncPort,
 * ValnenoRouterPort, CommandPort. Reordering the array changes what the base receives.
 */
using Valneno.Communication.Interfaces;
using Valneno.Communication.Ports.ValnenoPorts;
using Valneno.Communication.Ports.SyncPorts;
using Valneno.Communication.Protocols;

namespace Valneno.Business.Communications.XTMeters
{
    public class XTMeterParser : Parser
    {
        protected override IPort[] ConstructPorts()
        {
            IPort[] ports =
            {
                new Valneno.Communication.Ports.ValnenoPorts.BracketPort(), 
                new Valneno.Communication.Ports.SyncPorts.SyncPort(),  
                new Valneno.Communication.Ports.ValnenoPorts.ValnenoRouterPort(),
                new Valneno.Communication.Commands.CommandPort()
            };
            return ports;
        } 
    }  
}
