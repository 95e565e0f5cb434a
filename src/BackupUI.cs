/*
 * Drives the backup and restore dialogs around a DataHelper. showBackUp or showRestore opens a
 * dialog with its confirm panel visible, confirmBackup or confirmRestore swaps that panel for a
 * loading indicator and starts the DataHelper call, and backUpSuccess or RestoreSuccess closes the
 * dialog and shows a shared result dialog. requesTimeOut only opens a separate timeout dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackupUI : MonoBehaviour
{
	[SerializeField]
	private GameObject backupDialog;
	[SerializeField]
	private GameObject restoreDialog;
	[SerializeField]
	private GameObject childBackUp;
	[SerializeField]
	private GameObject loadingBackup;

	[SerializeField]
	private GameObject childRestore;
	[SerializeField]
	private GameObject loadingRestore;

	[SerializeField]
	private GameObject notConnectionDialog;
	[SerializeField]
	private GameObject sucessDialog;
	[SerializeField]
	private GameObject requestTimeOutDialog;
	[SerializeField]
	private Text txtSuccessDialog;
	[SerializeField]
	private Text txtSuucessRestoreDialog;

	public DataHelper dataHelper;
	public void showBackUp()
	{
		backupDialog.SetActive(true);
		childBackUp.SetActive(true);
		loadingBackup.SetActive(false);
	}

	public void confirmBackup()
	{
		childBackUp.SetActive(false);
		loadingBackup.SetActive(true);

		dataHelper.backUp();
	}
	public void showRestore()
	{
		restoreDialog.SetActive(true);
		childRestore.SetActive(true);
		loadingRestore.SetActive(false);
	}

	public void confirmRestore()
	{
		childRestore.SetActive(false);
		loadingRestore.SetActive(true);
		dataHelper.restore();
	}

	/// <summary>
	/// Shows the confirm panel and hides the loading indicator again before closing, so a later
	/// showBackUp opens in the same state; the flag only chooses the message text.
	/// </summary>
	public void backUpSuccess(bool isSucess)
	{
		childBackUp.SetActive(true);
		loadingBackup.SetActive(false);
		backupDialog.SetActive(false);
		sucessDialog.SetActive(true);
		if (isSucess)
		{
			txtSuccessDialog.text = "Backup data success !";
		}
		else
		{
			txtSuccessDialog.text = "Backup data failed !";
		}

	}

	/// <summary>
	/// Does the same for the restore dialog, and shares sucessDialog and its message text with the
	/// backup result.
	/// </summary>
	public void RestoreSuccess(bool isSucess)
	{
		childRestore.SetActive(true);
		loadingRestore.SetActive(false);
		restoreDialog.SetActive(false);
		sucessDialog.SetActive(true);
		if (isSucess)
		{
			txtSuccessDialog.text = "Restore data success !";
		}
		else
		{
			txtSuccessDialog.text = "Restore data failed !";
		}
	}

	/// <summary>
	/// Leaves the loading indicator and the dialog that started the request as they are.
	/// </summary>
	public void requesTimeOut()
	{
		requestTimeOutDialog.SetActive(true);
	}
}
