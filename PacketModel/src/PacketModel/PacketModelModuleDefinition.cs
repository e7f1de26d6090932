/*
 * Registers a Prism module whose MEF imports pull in a NodeTree and a PacketParser. Composing the
 * module therefore also composes both parts, and Initialize needs to do nothing further.
 */
using System;
using Microsoft.Practices.Prism.Modularity;
using RalnoVan.Infrastructure.Windows.Bootup;
using System.ComponentModel.Composition;

namespace PacketModel
{
    [RalnoVanModule(typeof(PacketModelModuleDefinition), Guid = "AD24F69E-79CD-4DFE-B8CF-8836D42480C8")]
    public partial class PacketModelModuleDefinition : IModule
    {
        [Import]
        private NodeTree _nodeTree;

        [Import]
        private PacketParser _packetParser;

        /// <summary>
        /// The imports above do this module's work.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
