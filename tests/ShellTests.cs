/*
 * Checks Shell.Program.Initialize, which gets each module, the whole name-to-module map and a
 * shared set of initialized names. The modules are listed in reverse, yet the expected order is
 * First, Second, Third. That shows each module starts after the modules its ModuleDependency
 * attributes name, exactly once. Second also names Missing, which is not in the map, and still
 * starts.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Modularity;
using Xunit;

namespace Tests
{
    public class ShellTests
    {
        /// <summary>
        /// The list is static, so every Initialize call records its class name in one shared list,
        /// in call order.
        /// </summary>
        private static readonly List<string> Order = new List<string>();

        private class BaseModule : IModule
        {
            public void Initialize()
            {
                Order.Add(GetType().Name);
            }
        }

        private class First : BaseModule
        {
        }

        [ModuleDependency("First")]
        [ModuleDependency("Missing")]
        private class Second : BaseModule
        {
        }

        [ModuleDependency("Second")]
        private class Third : BaseModule
        {
        }

        [Fact]
        public void ModulesStartAfterTheModulesTheyNameOnceEach()
        {
            // The keys are class names, matching the strings passed to ModuleDependency.
            var modules = new IModule[] { new Third(), new Second(), new First() }.ToDictionary(m => m.GetType().Name);
            var initialized = new HashSet<string>();

            foreach (IModule module in modules.Values)
            {
                Shell.Program.Initialize(module, modules, initialized);
            }

            Assert.Equal(new[] { "First", "Second", "Third" }, Order);
        }
    }
}
