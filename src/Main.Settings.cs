using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
// The program's own settings pad (data/sview5.cpinfo): the language of the TXT_* messages and
// the address of the version file that the update check reads (update_url, Main.Help.cs).
public int language=0;
private string svo_lastsel;
private string svp_lastsel;
private Dictionary<string,string> txt_eng;
private static readonly Dictionary<string,string> TXT_DEU=new Dictionary<string,string> {
	{"TXT_DONE","Fertig."},
	{"TXT_ERROR","Fehler:"},
	{"TXT_ERROR_LOADING","Fehler beim Laden"},
	{"TXT_ERROR_ICCP_RESOLVE","Die Metadaten konnten nicht gelöst werden; das ICC-Profil bleibt unverändert."},
	{"TXT_LOADING_FROM_CLIP","Lade aus der Zwischenablage..."},
	{"TXT_NO_FILE_LOADED","Keine Datei geladen."},
	{"TXT_REQUEST_REALLY_EXIT","Das Bild wurde verändert. Wirklich beenden?"},
	{"TXT_SVIEW5_REQUEST","SView5 Anfrage"},
	{"TXT_SVIEW5_INFO","SView5 Info"},
	{"TXT_SVIEW5_ERROR","SView5 Fehler"},
	{"TXT_CLIP_COPY_AREA","Bereich in die Zwischenablage kopiert."},
	{"TXT_CLIP_COPY_IMAGE","Bild in die Zwischenablage kopiert."},
	{"TXT_NO_ORIENTATION","Das Bild hat keine Angabe zur Ausrichtung."},
	{"TXT_NO_RECOVERY","Es gibt kein temporäres Bild zum Wiederherstellen."},
	{"TXT_REQUEST_RECOVERY","Das letzte temporäre Bild neu laden?"}
};

private void sVOperatorDefaultsToolStripMenuItem_Click(object sender, System.EventArgs e) {
	DialogSVPList dlg=new DialogSVPList();
	dlg.lastsel=svp_lastsel;
	dlg.ShowDialogS(progdir,envdir,envarcdir,progdir);
	dlg.Dispose();
}

private void sVObjectDefaultsToolStripMenuItem_Click(object sender, System.EventArgs e) {
	DialogSVOList dlg=new DialogSVOList();
	dlg.lastsel=svo_lastsel;
	dlg.ShowDialogS(progdir,envdir,envarcdir,progdir);
	svo_lastsel=dlg.lastsel;
	dlg.Dispose();
}

/// <summary>
/// The operator list on the current image and its marked area; Apply runs the
/// chosen operator as its menu item does.
/// </summary>
unsafe private void operatorFullListToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SVOperator *op;
	DialogSVPList dlg=new DialogSVPList();
	sbyte *sel=(svp_lastsel!=null)?Module1._stringtochar(svp_lastsel):null;
	if (area!=(SV_GfxBuffer*)0) {dlg.ShowDialogP(source,progdir,envdir,envarcdir,progdir,sel,1,areaL,areaT,(*area).width,(*area).height);}
	else {dlg.ShowDialogP(source,progdir,envdir,envarcdir,progdir,sel,0,0,0,0,0);}
	if (sel!=null) {Module1._freechar(sel);}
	if (dlg._exit==0 && dlg.lastsel!=null)
	{
		svp_lastsel=dlg.lastsel;
		op=Module1.SV_FindOperator(dlg.lastsel);
		if (op!=(SVOperator*)0) {RunOperation((*op).Op);} else {ShowError(24);}
	}
	dlg.Dispose();
}

/// <summary>The settings of the saver chosen as save format.</summary>
unsafe private void buttonConfig_Click(object sender, System.EventArgs e) {
	SVObject **o;
	for (o=Module1.SV_GetSVClass()->Savers;*o!=null && Module1._chartostring((**o).Name)!=comboBoxFormat.Text;o++) {}
	if (*o==null) {ShowError(22);return;}
	ShowPreferences(comboBoxFormat.Text);
}

/// <summary>The program's own settings; applied when saved.</summary>
private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e) {
	if (ShowPreferences("sview5")==0) {ReadProgramSettings();}
}

/// <summary>DialogSVPreferences on a pad or on a registry entry's settings; returns its _exit.</summary>
unsafe private int ShowPreferences(string cpname)
{
	int ret;
	DialogSVPreferences dlg=new DialogSVPreferences();
	dlg.ShowDialogP(cpname,progdir,envdir,envarcdir,null,0,0,0,0,0);
	ret=dlg._exit;
	dlg.Dispose();
	return(ret);
}

/// <summary>Reads the program's settings (at start and after saving them) and applies them.</summary>
private void ReadProgramSettings()
{
	Module1.SV_SetCPDirs(progdir,envdir,envarcdir);
	update_url=Module1.SV_GetCPString("sview5","Update URL",update_url);
	SetLanguage(Module1.SV_GetCPValue("sview5","Language",0));
}

/// <summary>
/// Sets the TXT_* messages to English (0) or German (1; a message without German text stays
/// English), the language button and the status line.
/// </summary>
private void SetLanguage(int lang)
{
	string t;
	if (txt_eng==null)
	{
		txt_eng=new Dictionary<string,string>();
		foreach (FieldInfo f in typeof(Main).GetFields(BindingFlags.Instance|BindingFlags.NonPublic))
		{
			if (f.Name.StartsWith("TXT_") && f.FieldType==typeof(string)) {txt_eng[f.Name]=(string)f.GetValue(this);}
		}
	}
	foreach (KeyValuePair<string,string> m in txt_eng)
	{
		typeof(Main).GetField(m.Key,BindingFlags.Instance|BindingFlags.NonPublic).SetValue(this,(lang==1 && TXT_DEU.TryGetValue(m.Key,out t))?t:m.Value);
	}
	language=lang;
	toolStripButtonLanguage.Text=(lang==1)?"DEU":"ENG";
	labelStatus.Text=TXT_DONE;
}
}
}
