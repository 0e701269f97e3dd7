using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void CheckVersionMode1111() {checkVersion=0;}
private void buttonUnReg_Click(object sender, System.EventArgs e) {ShowError(6);}
private void registrationToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonPayPal_Click(object sender, System.EventArgs e) {ShowError(6);}
private void pictureBox2_Click(object sender, System.EventArgs e) {ShowError(6);}
private void usageToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void featuresToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void creditsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void historyToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void legalToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
