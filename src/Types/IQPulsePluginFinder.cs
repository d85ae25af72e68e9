/*
 * Supplies plugins to QPulsePluginBuilder, which treats a null result as no plugins.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;

using System.Collections.Generic;

namespace OblaVo.QPulse.Windows.Extensibility.Types
{
    public interface IQPulsePluginFinder
    {
        List<IQPulsePlugin> GetPlugins ();
    }
}
