// Stand-in for the setup program that the update server offers (update-server.sh builds it beside
// version.json): it installs nothing, says so and ends.
using System.Windows.Forms;

static class Setup
{
    static void Main()
    {
        MessageBox.Show("The setup stand-in ran: nothing was installed.", "IM27xxAppli setup");
    }
}
