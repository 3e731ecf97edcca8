using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LandeVia
{
    public class CVelralioBcDfu   : IDisposable
    {
	    /// <summary>
	    /// Handle to the native object. It stays zero when creation failed and is reset to zero on
	    /// disposal.
	    /// </summary>
	    private IntPtr _this = IntPtr.Zero;

	    public bool IsDisposed { get; private set; } = false;

	    /// <summary>
	    ///  default Constructor ; if Dll is not available, the exception is caught and logged
	    /// </summary>
	    public CVelralioBcDfu()
	    {
            try
	        {
	            _this = NativeMethods.CreateCVelralioBcDfuObj();
	            // Records whether the library loaded, for other code to check.
	            LogHelper.cVelralioBcDfuDll = true;
		        Console.WriteLine(" cVelralioBcDfuDll found");
            }
	        catch (System.Exception e)
	        {
	            LogHelper.Error("CVelralioBcDfu() : "+ e );
	            LogHelper.cVelralioBcDfuDll = false;
                Console.WriteLine(" cVelralioBcDfuDll NOT found. Bad Constructor");

                // The runtime dialog is shown only when the DLL file sits next to the executable
                // yet creating the native object still failed. A missing file is only logged.
                if ( File.Exists(AppDomain.CurrentDomain.BaseDirectory + "//velralio_BcDfu.dll"))
                {
                    RedistributableMsgForm rmForm = new RedistributableMsgForm();
                    rmForm.ShowDialog();
                }
	        }
        }

	    /// <summary>
	    /// the StringBuilder has to be created beforehand in calling code, as well as the max size of charcount to be read-in
	    /// </summary>
	    /// <param name="sUsbDeviceList"></param>
	    /// <param name="max_chars"></param>
        public int GetAvailableUsbDevices(StringBuilder sUsbDeviceList, uint max_chars)
        {
            int apiReturn;
            try
            {
                apiReturn = NativeMethods.GetAvailableUsbDevices(_this, sUsbDeviceList, max_chars);
            }
            catch (Exception ex)
            {
                // Any exception reaches the caller as a return value of 0.
                apiReturn = 0;
                Console.WriteLine("GetAvailableUsbDevices exception: {0}", ex.Message);
                LogHelper.Error("GetAvailableUsbDevices() : "+ex );
            }
            return apiReturn;
        }
	    
/// <summary>
/// read a PSKEY from LOCAL or PERIPHERY device
/// </summary>
/// <param name="pskeyId">	The Id can have values VELRALIO_PSKEY_ID_ACTIONS_AUDIO0_CSR_LINK</param>
/// <param name="pBuffer">The buffer has to have been created already, as well as the size in bytes of the PSKey itelf - so it can fit right in </param>
/// <param name="bufLen">The length can be determined by C# as well : => velralioPsKeyLen[numberOfPsKey]</param>
	    public bool GetPsKey(string sUsbDevice, ushort pskeyId, StringBuilder pBuffer, ushort bufLen, out ushort readLen)
        {
	        bool apiReturn = false;
	        try
	        {
		        apiReturn = NativeMethods.GetPsKey(_this, sUsbDevice, pskeyId, pBuffer, bufLen, out readLen);
	        }
	        catch (Exception ex)
	        {
		        LogHelper.Error("GetPsKey() : "+ex );
                Console.WriteLine("ERROR - GetPsKey() - "+ex.Message  );
                // An out parameter must be assigned on every path, so a failed call reports zero
                // bytes read.
                readLen = 0;
                apiReturn = false;
	        }
            Console.WriteLine("- GetPsKey() - " + apiReturn);
            return apiReturn;
        }

	    public bool SetPsKey(string sUsbDevice, ushort pskeyId, StringBuilder pBuffer, ushort bufLen )
	    {
	        bool apiReturn = false;
	        try
	        {
		        apiReturn = NativeMethods.SetPsKey(_this, sUsbDevice, pskeyId, pBuffer, bufLen);
	        }
	        catch (Exception ex)
	        {
		        LogHelper.Error("SetPsKey() : "+ex );
		        Console.WriteLine("ERROR - SetPsKey() - "+ex.Message  );
                apiReturn = false;
	        }
	        return apiReturn;
	    }

	    /// <summary>
	    /// Unlike the calls above, this and the following methods let exceptions from the native
	    /// call reach the caller.
	    /// </summary>
	    public bool ColdReset(string sUsbDevice)
	    {
		    return NativeMethods.ColdReset(_this, sUsbDevice);
        }

	    public int Start( IntPtr HWND, uint nComMsg, string sUsbDevice, string sDfuFile )
        {
            return NativeMethods.Start(_this, HWND, nComMsg, sUsbDevice, sDfuFile);
        }

	    public int Abort()
	    {
	        return NativeMethods.Abort(_this);
	    }

	    public int OnProgressResult()
	    {
	        return NativeMethods.OnProgressResult(_this);
	    }

	    #region IDisposable Interface

	    public void Dispose()
	    {
	        Dispose(true);
	    }

	    protected virtual void Dispose(bool disposing)
	    {
	        // The zero check and reset make a repeated Dispose call, or a later finalizer run,
	        // delete the native object at most once.
	        if (_this != IntPtr.Zero)
	        {
	            NativeMethods.DeleteCVelralioBcDfuObj(_this);
	            _this = IntPtr.Zero;
	        }
	        if (disposing)
	        {
	            // Only an explicit Dispose suppresses finalization, so the finalizer will not run
	            // Dispose again.
	            GC.SuppressFinalize(this);
	        }
	        IsDisposed = true;
	    }

	    ~CVelralioBcDfu()
	    {
	        Dispose(false);
	    }

	    #endregion
	    }


}
