using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RecordStation.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager ResourceMan;
        private static CultureInfo _culture;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ResourceMan == null)
                {
                    ResourceMan = new ResourceManager("RecordStation.Properties.Resources", typeof(Resources).Assembly);
                }
                return ResourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => _culture;
            set => _culture = value;
        }
        
        internal static Bitmap dialogBorder => ((Bitmap)(ResourceManager.GetObject("dialogBorder", _culture)));
        internal static Bitmap exit => ((Bitmap)(ResourceManager.GetObject("exit", _culture)));
        internal static Bitmap FederalCenter => ((Bitmap)(ResourceManager.GetObject("FederalCenter", _culture)));
        internal static Bitmap FederalCenter2 => ((Bitmap)(ResourceManager.GetObject("FederalCenter2", _culture)));
        internal static Bitmap HelloInstruction2 => ((Bitmap)(ResourceManager.GetObject("HelloInstruction2", _culture)));
        internal static Bitmap HelloInstruction3 => ((Bitmap)(ResourceManager.GetObject("HelloInstruction3", _culture)));
        internal static Bitmap HelloInstruction4 => ((Bitmap)(ResourceManager.GetObject("HelloInstruction4", _culture)));
        internal static Bitmap HelloInstructionTT11 => ((Bitmap)(ResourceManager.GetObject("HelloInstructionTT11", _culture)));
        internal static Bitmap instruction1 => ((Bitmap)(ResourceManager.GetObject("instruction1", _culture)));
        internal static Bitmap instruction2 => ((Bitmap)(ResourceManager.GetObject("instruction2", _culture)));
        internal static Bitmap instruction3 => ((Bitmap)(ResourceManager.GetObject("instruction3", _culture)));
        internal static Bitmap instruction4 => ((Bitmap)(ResourceManager.GetObject("instruction4", _culture)));
        internal static Bitmap keys => ((Bitmap)(ResourceManager.GetObject("keys", _culture)));
        internal static Bitmap loadcat => ((Bitmap)(ResourceManager.GetObject("loadcat", _culture)));
        internal static Bitmap microphoneBar => ((Bitmap)(ResourceManager.GetObject("microphoneBar", _culture)));
        internal static Bitmap newParticipant => ((Bitmap)(ResourceManager.GetObject("newParticipant", _culture)));
        internal static Bitmap nKimExample => ((Bitmap)(ResourceManager.GetObject("nKimExample", _culture)));
        internal static Bitmap pause2 => ((Bitmap)(ResourceManager.GetObject("pause2", _culture)));
        internal static Bitmap play => ((Bitmap)(ResourceManager.GetObject("play", _culture)));
        internal static Bitmap play2 => ((Bitmap)(ResourceManager.GetObject("play2", _culture)));
        internal static Bitmap record => ((Bitmap)(ResourceManager.GetObject("record", _culture)));
        internal static Bitmap record2 => ((Bitmap)(ResourceManager.GetObject("record2", _culture)));
        internal static Bitmap stop => ((Bitmap)(ResourceManager.GetObject("stop", _culture)));
        internal static Bitmap stop2 => ((Bitmap)(ResourceManager.GetObject("stop2", _culture)));
        internal static Bitmap volumeOff => ((Bitmap)(ResourceManager.GetObject("volumeOff", _culture)));
        internal static Bitmap volumeUp => ((Bitmap)(ResourceManager.GetObject("volumeUp", _culture)));
    }
    
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.8.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));
        
        public static Settings Default => defaultInstance;
    }
}
