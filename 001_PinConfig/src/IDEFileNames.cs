/*
 * Three plain holders of text settings, one per kind of project, which callers fill through
 * setters and read back. The classes share no base type, so ProjectName, ProjectPath, StartupName
 * and the other common names are declared separately in each and must be kept in step by hand.
 * Every field starts as null and stays so until set. No setter checks, trims or combines its
 * value, so ProjectPath and ProjectName are never joined here.
 */
namespace PinConfig
{
    /// <summary>
    /// File names of an IAR project, handed to its templates.
    /// </summary>
    public class IARFileNames
    {
        /// <summary>
        /// Each backing field is reached only through the matching property below, and reading an
        /// unset property gives null, not an empty string.
        /// </summary>
        private string projectName;
        private string projectPath;
        private string svdName;
        private string startupName;
        private string boardName;
        private string icfName;
        private string interruptsName;
        private string systemName;
        /// <summary>
        /// ProjectName and ProjectPath are kept apart, so whoever reads both has to build any full
        /// path from them.
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        public string SvdName
        {
            get { return svdName; }
            set { svdName = value; }
        }

        public string StartupName
        {
            get { return startupName; }
            set { startupName = value; }
        }

        public string BoardName
        {
            get { return boardName; }
            set { boardName = value; }
        }

        public string IcfName
        {
            get { return icfName; }
            set { icfName = value; }
        }

        public string InterruptsName
        {
            get { return interruptsName; }
            set { interruptsName = value; }
        }

        public string SystemName
        {
            get { return systemName; }
            set { systemName = value; }
        }

    }

    /// <summary>
    /// File names of an MDK project, handed to its templates.
    /// </summary>
    public class MDKFileNames
    {
        /// <summary>
        /// MDKFileNames has ten fields, two more than IARFileNames, and Vendor and PackID have no
        /// counterpart in the other two classes.
        /// </summary>
        private string projectName;
        private string projectPath;
        private string vendor;
        private string packID;
        private string sfrName;
        private string startupName;
        private string interruptsName;
        private string systemName;
        private string flmName;
        private string flmOtpName;
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        public string Vendor
        {
            get { return vendor; }
            set { vendor = value; }
        }

        public string PackID
        {
            get { return packID; }
            set { packID = value; }
        }

        public string SfrName
        {
            get { return sfrName; }
            set { sfrName = value; }
        }

        public string StartupName
        {
            get { return startupName; }
            set { startupName = value; }
        }

        public string InterruptsName
        {
            get { return interruptsName; }
            set { interruptsName = value; }
        }

        public string SystemName
        {
            get { return systemName; }
            set { systemName = value; }
        }

        /// <summary>
        /// FlmName and FlmOtpName are independent, so setting one leaves the other null.
        /// </summary>
        public string FlmName
        {
            get { return flmName; }
            set { flmName = value; }
        }

        public string FlmOtpName
        {
            get { return flmOtpName; }
            set { flmOtpName = value; }
        }

    }

    /// <summary>
    /// File names of an Eclipse (GCC) project, handed to its templates.
    /// </summary>
    public class GCCFileNames
    {
        /// <summary>
        /// This SvdName is a separate field from IARFileNames.SvdName, so the same value must be
        /// set on each object that needs it.
        /// </summary>
        private string projectName;
        private string projectPath;
        private string packName;
        private string pyocdDeviceName;
        private string startupName;
        private string ldName;
        private string jLinkDeviceName;
        private string svdName;
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        public string PackName
        {
            get { return packName; }
            set { packName = value; }
        }

        /// <summary>
        /// PyocdDeviceName and JLinkDeviceName are distinct strings, and nothing here derives one
        /// from the other.
        /// </summary>
        public string PyocdDeviceName
        {
            get { return pyocdDeviceName; }
            set { pyocdDeviceName = value; }
        }

        /// <summary>
        /// StartupName has the same shape in all three classes, but a value set on one object does
        /// not reach the others.
        /// </summary>
        public string StartupName
        {
            get { return startupName; }
            set { startupName = value; }
        }

        public string LdName
        {
            get { return ldName; }
            set { ldName = value; }
        }

        public string JLinkDeviceName
        {
            get { return jLinkDeviceName; }
            set { jLinkDeviceName = value; }
        }

        public string SvdName
        {
            get { return svdName; }
            set { svdName = value; }
        }

    }
}
