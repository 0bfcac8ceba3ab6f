namespace TimeExpense.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("TimeExpense.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static System.Drawing.Bitmap Image(string name)
        {
            return (System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static System.Drawing.Bitmap _new { get { return Image("_new"); } }
        internal static System.Drawing.Bitmap edit2 { get { return Image("edit2"); } }
        internal static System.Drawing.Bitmap tbback1 { get { return Image("tbback1"); } }
        internal static System.Drawing.Bitmap expensebig { get { return Image("expensebig"); } }
        internal static System.Drawing.Bitmap timesheetbig { get { return Image("timesheetbig"); } }
        internal static System.Drawing.Bitmap del1 { get { return Image("del1"); } }
        internal static System.Drawing.Bitmap synchronize { get { return Image("synchronize"); } }
        internal static System.Drawing.Bitmap bk { get { return Image("bk"); } }
        internal static System.Drawing.Bitmap timesheet { get { return Image("timesheet"); } }
    }
}
