/*
 * Starts the configurator's Windows Forms UI only when no other instance holds a named mutex, and
 * otherwise shows a message and returns. Main picks the form from the command line. Each Run
 * overload checks the mutex through IsFirstInstance, which keeps it in a shared static field. The
 * overloads that take an argument hook OnExit, which releases and closes that field when the
 * application exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MeridianConfigurator.Properties;

namespace MeridianConfigurator
{
    public class SingletonApp
    {
        /// <summary>
        /// Set by IsFirstInstance and read by OnExit; each check replaces it with a new Mutex.
        /// </summary>
        private static Mutex m_Mutex;

        [STAThread]
        private static void Main(string[] args)
        {
            Resources.Culture = System.Globalization.CultureInfo.CurrentCulture;

            // Started with /OutOfCommercePlatform, the configurator works off the commerce platform.
            if (args.Length == 1 && args[0] == "/OutOfCommercePlatform")
            {
                Run(new ProductsUI(true));
            }
            else
            {
                // Reached with no arguments, or with any argument list other than exactly that one
                // switch.
                Run();
            }
        }

        public static void Run()
        {
            if (IsFirstInstance())
            {
                Application.Run(new ProductsUI());
            }
            else
            {
                MessageBox.Show(Resources.ConfiguratorIsRunning, Application.ProductName);
            }
        }

        public static void Run(ApplicationContext context)
        {
            if (IsFirstInstance())
            {
                Application.ApplicationExit += OnExit;
                Application.Run(context);
            }
            else
            {
                MessageBox.Show(Resources.ConfiguratorIsRunning, Application.ProductName);
            }
        }

        public static void Run(Form mainForm)
        {
            if (IsFirstInstance())
            {
                Application.ApplicationExit += OnExit;
                Application.Run(mainForm);
            }
            else
            {
                MessageBox.Show(Resources.ConfiguratorIsRunning, Application.ProductName);
            }
        }

        public static void Run(Type mainFormType)
        {
            if (IsFirstInstance())
            {
                Application.ApplicationExit += OnExit;
                // The "as" cast gives null when the created type is not a Form.
                Application.Run((Activator.CreateInstance(mainFormType) as Form));
            }
            else
            {
                MessageBox.Show(Resources.ConfiguratorIsRunning, Application.ProductName);
            }
        }

        private static bool IsFirstInstance()
        {
            // A unique global ID that identifies my application and all the instances of it that a user might launch.
            m_Mutex = new Mutex(false, "{4658A08A-415F-48d8-9139-9BCD60B5DA09}");

            bool isFirstInstance = false;

            // A zero timeout makes WaitOne return at once: true if this process now owns the
            // mutex, false if another instance does.
            isFirstInstance = m_Mutex.WaitOne(TimeSpan.Zero, false);
            return isFirstInstance;
        }

        private static void OnExit(object sender, EventArgs args)
        {
            // ReleaseMutex must run on the thread that acquired it; Close then frees the handle.
            m_Mutex.ReleaseMutex();
            m_Mutex.Close();
        }
    }
}
