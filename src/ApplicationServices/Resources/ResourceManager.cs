namespace Telbetra.Framework.ApplicationServices.Resources
{
    using System.Windows.Forms;

    /// <summary>
    /// Replaces a control's Text with the library's string of the same key (ResourceManager.resx).
    /// A Text that is no key stays as it is.
    /// </summary>
    internal class ResourceManager
    {
        private static readonly ResourceManager m_Default = new ResourceManager();

        private readonly System.Resources.ResourceManager m_Strings = new System.Resources.ResourceManager(typeof(ResourceManager));

        public static ResourceManager Default
        {
            get
            {
                return m_Default;
            }
        }

        public void ApplyResources(Control control)
        {
            string text = this.m_Strings.GetString(control.Text);
            if (text != null)
            {
                control.Text = text;
            }
        }
    }
}
