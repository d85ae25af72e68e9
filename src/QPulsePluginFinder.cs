/*
 * Finds plugins with MEF. GetPlugins builds a directory catalog from the stored path and composes
 * this object, so the ImportMany property is filled with every exported IQPulsePlugin. It then
 * returns those plugins as a list.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.QPulse.Windows.Extensibility.Types;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class QPulsePluginFinder : IQPulsePluginFinder
    {
        #region Construction 

        public QPulsePluginFinder (string directoryRelativePath)
        {
            mSearchDirectoryRelativePath = directoryRelativePath;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ComposeParts sets this property in GetPlugins, and it is only read after that
        /// composition.
        /// </summary>
        [ImportMany]
        private IEnumerable<IQPulsePlugin> Plugins { get; set; }

        public List<IQPulsePlugin> GetPlugins ()
        {
            try
            {
                var catalog = new DirectoryCatalog(mSearchDirectoryRelativePath);
                var container = new CompositionContainer(catalog);
                container.ComposeParts(this);

                return Plugins.ToList();
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // A missing search directory means there are no plugins, so an empty list is
                // returned instead of failing.
                return new List<IQPulsePlugin>();
            }
        }

        #endregion

        #region Attributes

        private readonly string mSearchDirectoryRelativePath;

        #endregion
    }
}
