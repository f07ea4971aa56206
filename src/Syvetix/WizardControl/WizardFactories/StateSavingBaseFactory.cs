/*
 * Gives a factory a single wizard state created from the given type and, for states whose Persist
 * is set, carries it across runs in a binary file under the user's application data folder. The
 * constructor reads the file before the base factory is built, and SaveState writes it back when
 * the WizardControl quits. Failures reading or writing the file are logged and not passed on.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Syvetix.GSUtils;

namespace Syvetix.WizardControl.WizardFactories
{
    /// <summary>
    /// A factory with one state of the given type. A state with Persist set is read back from
    /// the last run and saved by SaveState (the WizardControl calls it when the wizard quits).
    /// </summary>
    public abstract class StateSavingBaseFactory : MultiStateBaseFactory
    {
        /// <summary>
        /// The state is built before the base constructor runs, and null is passed for the other
        /// states, so every page gets this one state.
        /// </summary>
        protected StateSavingBaseFactory(Type stateType)
            : base(LoadState(stateType), null)
        {
        }

        private static string StateFile(Type stateType)
        {
            // One file per state type name: a type named FilingState, for example, goes to Syvetix
            // Software\Syvetix Center\FilingState.state in the roaming application data folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.Combine("Syvetix Software", Path.Combine("Syvetix Center", stateType.Name + ".state")));
        }

        private static WizardState LoadState(Type stateType)
        {
            WizardState state = (WizardState)Activator.CreateInstance(stateType);
            string file = StateFile(stateType);
            // Persist is read from the fresh instance, so a type that does not persist never reads
            // the file, even if one exists.
            if (state.Persist && File.Exists(file))
            {
                try
                {
                    using (FileStream fs = File.OpenRead(file))
                        state = (WizardState)new BinaryFormatter().Deserialize(fs);
                }
                catch (Exception e)
                {
                    // An unreadable file leaves the fresh default state in place.
                    Logger.WriteToLog("Could not read the saved wizard state " + file, e);
                }
            }
            return state;
        }

        public void SaveState()
        {
            WizardState state = GetState();
            if (!state.Persist)
                return;
            try
            {
                state.BeforePersist();
                string file = StateFile(state.GetType());
                // Creates the folder on the first save.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (FileStream fs = File.Create(file))
                    new BinaryFormatter().Serialize(fs, state);
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the wizard still quits.
                Logger.WriteToLog("Could not save the wizard state", e);
            }
        }
    }
}
