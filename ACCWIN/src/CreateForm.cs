/*
 * Builds a Windows Forms form at run time from a type name and an assembly name through
 * reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;


namespace ACCWIN
{
    public class CreateForm
    {
        public static System.Windows.Forms.Form GetObject(string mvFormTypeName, string ClassName)
        {
            // Joins the names into an assembly-qualified type name to find the assembly, then
            // creates the type there; the cast throws if the object isn't a Form.
            return (System.Windows.Forms.Form)System.Reflection.Assembly.GetAssembly(System.Type.GetType(mvFormTypeName + "," + ClassName)).CreateInstance(mvFormTypeName);
        }

    }
}
