using System.Collections.Generic;
using System.Windows.Forms;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;
using Valneno.Util.Interfaces.Initialize;

namespace Valneno.UserInterface.MainForms
{
    /// <summary>
    /// The main window's start: the managers are loaded from the database before the main form is
    /// built, because its constructor fills the patient list from PatientManager.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            List<IInitialization> lstInit = new List<IInitialization>();
            lstInit.Add(PatientManager.GetInstance());
            lstInit.Add(DoctorManager.GetInstance());
            lstInit.Add(DevicePatientManager.GetInstance());
            foreach (IInitialization init in lstInit)
            {
                init.Initialize();
            }

            Application.Run(JALMELIO.UserInterface.MainForm.GetInstance());
        }
    }
}
