using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void showEXIFIPTCToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void stripMetaInformationToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void xMPToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void metaDataToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
