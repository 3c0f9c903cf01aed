// Stand-in for .NET's serial event thread, which Mono lacks: Mono's SerialPort never raises
// DataReceived. This launcher loads sscom.exe, runs its own entry point (Program.Main) and, from
// a background thread, raises the port's own DataReceived event whenever an open SerialPort held
// by an open form has bytes waiting. The event runs on the form's thread through Invoke, since
// Mono's TextBox can crash when its text is changed from another thread while it paints.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace sscom.stubs
{
    static class Launcher
    {
        static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        static readonly ConstructorInfo charsArgs = typeof(SerialDataReceivedEventArgs).GetConstructor(
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialData) }, null);

        [STAThread]
        static void Main(string[] args)
        {
            Assembly program = Assembly.LoadFrom(args[0]);
            new Thread(RaiseDataReceived) { IsBackground = true }.Start();
            program.EntryPoint.Invoke(null, null);
        }

        static void RaiseDataReceived()
        {
            while (true)
            {
                Thread.Sleep(10);
                try
                {
                    foreach (Form form in Application.OpenForms)
                        form.Invoke((MethodInvoker)delegate { RaiseOnWaitingPorts(form); });
                }
                catch (Exception)
                {
                    // a form opened or closed meanwhile: the next round looks again
                }
            }
        }

        static void RaiseOnWaitingPorts(Form form)
        {
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                SerialPort port = field.GetValue(form) as SerialPort;
                if (port != null && port.IsOpen && port.BytesToRead > 0)
                    onDataReceived.Invoke(port, new[] { charsArgs.Invoke(new object[] { SerialData.Chars }) });
            }
        }
    }
}
