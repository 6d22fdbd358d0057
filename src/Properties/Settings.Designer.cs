namespace FangDaiWin.Properties
{
   [global::System.Runtime.CompilerServices.CompilerGenerated()]
   [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
   internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
   {
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
      private static global::FangDaiWin.Properties.Settings defaultInstance;

      public Settings()
      {
      }

      public static global::FangDaiWin.Properties.Settings Default
      {
         get
         {
            return defaultInstance;
         }
      }

      static Settings()
      {
         defaultInstance = ((global::FangDaiWin.Properties.Settings)(global::System.Configuration.SettingsBase.Synchronized(new global::FangDaiWin.Properties.Settings())));
      }
   }
}
