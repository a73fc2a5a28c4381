namespace RadioControl
{
    public partial class MainForm3
    {
        partial void ImportSettings() => new Placeholder().ImportSettings();

        partial void ShowSetup()
        {
            using (var setup = new MainForm7())
                setup.ShowDialog(this);
        }
    }
}
