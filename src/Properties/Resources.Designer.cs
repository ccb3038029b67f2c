namespace JalteZo.Properties {

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx; the UI culture picks the satellite
    /// resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("JalteZo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>No</summary>
        internal static string StrColumnNo {
            get { return ResourceManager.GetString("StrColumnNo", resourceCulture); }
        }

        /// <summary>Date</summary>
        internal static string StrColumnDate {
            get { return ResourceManager.GetString("StrColumnDate", resourceCulture); }
        }

        /// <summary>Time</summary>
        internal static string StrColumnTime {
            get { return ResourceManager.GetString("StrColumnTime", resourceCulture); }
        }

        /// <summary>Sensitivity</summary>
        internal static string StrColumnSensitivity {
            get { return ResourceManager.GetString("StrColumnSensitivity", resourceCulture); }
        }

        /// <summary>Event</summary>
        internal static string StrColumnEvent {
            get { return ResourceManager.GetString("StrColumnEvent", resourceCulture); }
        }

        /// <summary>Info</summary>
        internal static string StrColumnInfo {
            get { return ResourceManager.GetString("StrColumnInfo", resourceCulture); }
        }

        /// <summary>Sensitivity</summary>
        internal static string StrEventName {
            get { return ResourceManager.GetString("StrEventName", resourceCulture); }
        }

        /// <summary>Count</summary>
        internal static string StrEventCount {
            get { return ResourceManager.GetString("StrEventCount", resourceCulture); }
        }

        /// <summary>Detected</summary>
        internal static string StrEventDetect {
            get { return ResourceManager.GetString("StrEventDetect", resourceCulture); }
        }

        /// <summary>Sens. Setting</summary>
        internal static string StrEventSetting {
            get { return ResourceManager.GetString("StrEventSetting", resourceCulture); }
        }

        /// <summary>Test Start</summary>
        internal static string StrEventTestStart {
            get { return ResourceManager.GetString("StrEventTestStart", resourceCulture); }
        }

        /// <summary>Test Finish</summary>
        internal static string StrEventTestEnd {
            get { return ResourceManager.GetString("StrEventTestEnd", resourceCulture); }
        }

        /// <summary>Test Finish</summary>
        internal static string StrEventTestEndPrint {
            get { return ResourceManager.GetString("StrEventTestEndPrint", resourceCulture); }
        }

        /// <summary>Total Setting</summary>
        internal static string StrEventTotal {
            get { return ResourceManager.GetString("StrEventTotal", resourceCulture); }
        }

        /// <summary>Total</summary>
        internal static string StrEventTotalPrint {
            get { return ResourceManager.GetString("StrEventTotalPrint", resourceCulture); }
        }

        /// <summary>HL OK</summary>
        internal static string StrEventHL {
            get { return ResourceManager.GetString("StrEventHL", resourceCulture); }
        }

        /// <summary>HC OK</summary>
        internal static string StrEventHC {
            get { return ResourceManager.GetString("StrEventHC", resourceCulture); }
        }

        /// <summary>HR OK</summary>
        internal static string StrEventHR {
            get { return ResourceManager.GetString("StrEventHR", resourceCulture); }
        }

        /// <summary>ML OK</summary>
        internal static string StrEventML {
            get { return ResourceManager.GetString("StrEventML", resourceCulture); }
        }

        /// <summary>MC OK</summary>
        internal static string StrEventMC {
            get { return ResourceManager.GetString("StrEventMC", resourceCulture); }
        }

        /// <summary>MR OK</summary>
        internal static string StrEventMR {
            get { return ResourceManager.GetString("StrEventMR", resourceCulture); }
        }

        /// <summary>LL OK</summary>
        internal static string StrEventLL {
            get { return ResourceManager.GetString("StrEventLL", resourceCulture); }
        }

        /// <summary>LC OK</summary>
        internal static string StrEventLC {
            get { return ResourceManager.GetString("StrEventLC", resourceCulture); }
        }

        /// <summary>LR OK</summary>
        internal static string StrEventLR {
            get { return ResourceManager.GetString("StrEventLR", resourceCulture); }
        }

        /// <summary>L</summary>
        internal static string StrHorizontalLeft {
            get { return ResourceManager.GetString("StrHorizontalLeft", resourceCulture); }
        }

        /// <summary>C</summary>
        internal static string StrHorizontalCenter {
            get { return ResourceManager.GetString("StrHorizontalCenter", resourceCulture); }
        }

        /// <summary>R</summary>
        internal static string StrHorizontalRight {
            get { return ResourceManager.GetString("StrHorizontalRight", resourceCulture); }
        }

        /// <summary>H</summary>
        internal static string StrVerticalUpper {
            get { return ResourceManager.GetString("StrVerticalUpper", resourceCulture); }
        }

        /// <summary>M</summary>
        internal static string StrVerticalMedium {
            get { return ResourceManager.GetString("StrVerticalMedium", resourceCulture); }
        }

        /// <summary>L</summary>
        internal static string StrVerticalLower {
            get { return ResourceManager.GetString("StrVerticalLower", resourceCulture); }
        }

        /// <summary>Count</summary>
        internal static string StrInfoCount {
            get { return ResourceManager.GetString("StrInfoCount", resourceCulture); }
        }

        /// <summary>Level</summary>
        internal static string StrInfoLevel {
            get { return ResourceManager.GetString("StrInfoLevel", resourceCulture); }
        }

        /// <summary>Checked</summary>
        internal static string StrInfoChecked {
            get { return ResourceManager.GetString("StrInfoChecked", resourceCulture); }
        }

        /// <summary>Detected</summary>
        internal static string StrInfoDetected {
            get { return ResourceManager.GetString("StrInfoDetected", resourceCulture); }
        }

        /// <summary>Gain</summary>
        internal static string StrInfoGain {
            get { return ResourceManager.GetString("StrInfoGain", resourceCulture); }
        }

        /// <summary>Name</summary>
        internal static string StrInfoName {
            get { return ResourceManager.GetString("StrInfoName", resourceCulture); }
        }

        /// <summary>Open Log File</summary>
        internal static string StrOpenDialogTitle {
            get { return ResourceManager.GetString("StrOpenDialogTitle", resourceCulture); }
        }

        /// <summary>Log files</summary>
        internal static string StrOpenFilter {
            get { return ResourceManager.GetString("StrOpenFilter", resourceCulture); }
        }

        /// <summary>All files</summary>
        internal static string StrOpenAll {
            get { return ResourceManager.GetString("StrOpenAll", resourceCulture); }
        }

        /// <summary>The log file was opened</summary>
        internal static string StrOpenFileOk {
            get { return ResourceManager.GetString("StrOpenFileOk", resourceCulture); }
        }

        /// <summary>The log file could not be opened</summary>
        internal static string StrOpenFileNg {
            get { return ResourceManager.GetString("StrOpenFileNg", resourceCulture); }
        }

        /// <summary>Lines with invalid data were skipped</summary>
        internal static string StrOpenSkippedData {
            get { return ResourceManager.GetString("StrOpenSkippedData", resourceCulture); }
        }

        /// <summary>Print Preview</summary>
        internal static string StrPreviewTitle {
            get { return ResourceManager.GetString("StrPreviewTitle", resourceCulture); }
        }

        /// <summary>Event Log Report</summary>
        internal static string StrPrintTitle {
            get { return ResourceManager.GetString("StrPrintTitle", resourceCulture); }
        }

        /// <summary>Printing failed</summary>
        internal static string StrPrintError {
            get { return ResourceManager.GetString("StrPrintError", resourceCulture); }
        }

        /// <summary>Test count</summary>
        internal static string StrTestCount {
            get { return ResourceManager.GetString("StrTestCount", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ElvolixLogo {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ElvolixLogo", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon JalteZo_all {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("JalteZo_all", resourceCulture))); }
        }
    }
}
