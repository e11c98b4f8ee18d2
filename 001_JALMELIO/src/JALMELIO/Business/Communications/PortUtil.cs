using System;
using Valneno.Communication.Manager;
using Valneno.Instruments;
using Valneno.Xml;

namespace JALMELIO.Business.Communications
{
    public class PortUtil
    {
        public static void FuncAddPipes(string pipeId)
        {
            PortManager portManager = PortManager.GetInstance();
            if (!portManager.pipes.Contains(pipeId))//不重复添加一样的管道
            {
                Pipe pipe = new Pipe();
                pipe.id = pipeId;
                pipe.name = pipeId;
                pipe.autoConnect = false;
                pipe.autoReConnect = false;
                pipe.valid = true;
                
                pipe.impBus = "Valneno.Communication.Buses.SPCommBus";
                pipe.impProtocol = "Valneno.Business.Communications.XTMeters.XTMeterProtocol";

                Property pipe1 = new Property("Valneno.Communication.Buses.SPCommBus", "LinkConfig");
                pipe1.SetProperty(Valneno.Communication.Buses.CommBus.PropertyName_Port, pipeId);
                pipe1.SetProperty(Valneno.Communication.Buses.CommBus.PropertyName_Baud, "9600");

                Property pipe2 = new Property("Valneno.Business.Communications.XTMeters.XTMeterProtocol", "Protocol");

                Property pipe2_1 = new Property("Valneno.Communication.Ports.ValnenoPorts.ValnenoRouterPort", "Valneno.Communication.Ports.ValnenoPorts.ValnenoRouterPort");
                pipe2_1.SetProperty("address", "0x20");
                Property pipe2_2 = new Property("Valneno.Communication.Ports.SyncPorts.SyncPort", "Valneno.Communication.Ports.SyncPorts.SyncPort");
                pipe2_2.SetProperty(Valneno.Communication.Ports.SyncPorts.SyncPort.PropertyName_Timeout, 3000.ToString());
                pipe2_2.SetProperty(Valneno.Communication.Ports.SyncPorts.SyncPort.PropertyName_TryTimes, 1.ToString());
                pipe2_2.SetProperty(Valneno.Communication.Ports.SyncPorts.SyncPort.PropertyName_Unique, "True");

                Property pipe2_3 = new Property("Valneno.Communication.Commands.CommandPort", "Valneno.Communication.Commands.CommandPort");
                pipe2_3.SetProperty("convert", "Valneno.Communication.Converter.BracketDataConverter");
                pipe2_3.SetProperty("manager", "Valneno.Communication.Commands.Config.CommandManager");
                
                Property pipe3 = new Property("Receiver", "Receiver", "JALMELIO.Business.Runtimes.Runtimer");


                pipe2.AddProperty(pipe2_1);
                pipe2.AddProperty(pipe2_2);
                pipe2.AddProperty(pipe2_3);
                pipe2.AddProperty(pipe3);
                pipe.AddProperty(pipe1);
                pipe.AddProperty(pipe2);


                portManager.AddPipe(pipe, false);

                //增加仪器对象
                String instId = "XTInst" + pipe.id;


                //为该设备，自动创建一个仪器对象。
                InstrumentManager instrumentManager = InstrumentManager.GetInstance();
                if (instrumentManager.instruments == null)
                {
                    instrumentManager.instruments = new NodeList();
                }
                Instrument inst = new Instrument();
                inst.id = instId;
                inst.address = 16;
                inst.name = inst.id;
                inst.desc = "";
                inst.type = "XTMeter";
                instrumentManager.instruments.Add(inst);


                portManager.RegisterInstrument(pipeId, instId, false);


                portManager.Save();
                instrumentManager.Save();
            }
        }
    }
}
