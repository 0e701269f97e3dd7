using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void sVOperatorDefaultsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void sVObjectDefaultsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void operatorFullListToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonConfig_Click(object sender, System.EventArgs e) {ShowError(6);}
private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
