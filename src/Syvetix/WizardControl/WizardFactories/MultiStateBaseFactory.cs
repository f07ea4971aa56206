using System;
using System.Collections.Generic;
using System.Reflection;

namespace Syvetix.WizardControl.WizardFactories
{
    /// <summary>
    /// A factory whose pages share a main state and other states. GetCachedPage makes each page
    /// once, found by its class name, and gives it the state whose type name is the page's
    /// StateName, else the main state.
    /// </summary>
    public abstract class MultiStateBaseFactory : IWizardFactory
    {
        private readonly WizardState mainState;
        private readonly WizardState[] otherStates;
        private readonly Dictionary<string, WizardPage> pages = new Dictionary<string, WizardPage>();

        protected MultiStateBaseFactory(WizardState mainState, WizardState[] otherStates)
        {
            this.mainState = mainState;
            this.otherStates = otherStates ?? new WizardState[0];
        }

        public abstract WizardPage GetFirst();

        public abstract WizardPage GetNext(string pageId);

        public WizardState GetState()
        {
            return mainState;
        }

        protected WizardPage GetCachedPage(string pageClassName)
        {
            WizardPage page;
            if (!pages.TryGetValue(pageClassName, out page))
            {
                Type type = FindPageType(pageClassName);
                if (type == null)
                    throw new InvalidOperationException("No wizard page class is named " + pageClassName);
                page = (WizardPage)Activator.CreateInstance(type);
                page.WizLoadState(StateFor(page));
                pages[pageClassName] = page;
            }
            return page;
        }

        /// <summary>
        /// The state a page of this factory is given (pages a factory creates itself get it when shown).
        /// </summary>
        internal WizardState StateFor(WizardPage page)
        {
            foreach (WizardState s in otherStates)
            {
                if (s != null && s.GetType().Name == page.StateName)
                    return s;
            }
            return mainState;
        }

        /// <summary>
        /// The page class of that name, in the factory's own namespace first, then anywhere.
        /// </summary>
        private Type FindPageType(string name)
        {
            Type found = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || t.Name != name || t.IsAbstract || !typeof(WizardPage).IsAssignableFrom(t))
                        continue;
                    if (t.Namespace == GetType().Namespace)
                        return t;
                    if (found == null)
                        found = t;
                }
            }
            return found;
        }
    }
}
