/*
 * Callback signature that takes one Patient object and returns nothing.
 */
using JALMELIO.Business.Patients;

namespace JALMELIO.Business.Commons
{
    public delegate void PatientHandler(Patient patient); 
}
