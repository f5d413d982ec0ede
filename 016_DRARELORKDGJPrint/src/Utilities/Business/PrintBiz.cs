/*
 * Turns comma-separated sender and receiver mark strings into up to three parts each, sends them
 * with both addresses to a remote remark API, and gives back the API's result.
 * GetDrarelorPrintMarkStr builds on GetDrarelorPrintMark and reduces that result to a single mark
 * string. The class keeps no state between calls.
 */
#pragma warning disable 1591

namespace DRARELOR.KDGJPrint.Utilities.Business
{
    
    
    public class PrintBiz
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DRARELOR.KDGJPrint.AddBillForm.BaseForm GetDefaultAddBillForm()
        {
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DRARELOR.KDGJUtil.KDGJ.DRARELOR.DRARELORRemaikeResult GetDrarelorPrintMark(string sendMarkes, string sendAddress, string receiveMarkes, string receiveAddress)
        {
            DRARELOR.KDGJUtil.KDGJ.DRARELOR.DRARELORRemaikeResult res = null;
            string sendMark = string.Empty;
            string sendMarkExt = string.Empty;
            string sendMarkExt2 = string.Empty;
            string receiveMark = string.Empty;
            string receiveMarkExt = string.Empty;
            string receiveMarkExt2 = string.Empty;
            
            // A null or empty input skips splitting, so all three sender parts go to the API as
            // empty strings.
            if (!string.IsNullOrEmpty(sendMarkes))
            {
                string[] sendParts = sendMarkes.Split(',');
                // Parts past the third are ignored, e.g. "A,B,C,D" sends A, B and C.
                if ((sendParts.Length >= 3))
                {
                    sendMark = sendParts[0];
                    sendMarkExt = sendParts[1];
                    sendMarkExt2 = sendParts[2];
                }
                else if ((sendParts.Length == 2))
                {
                    sendMark = sendParts[0];
                    sendMarkExt = sendParts[1];
                }
                else
                {
                    // A single part, such as "A" with no comma, fills only the main mark.
                    sendMark = sendParts[0];
                }
            }
            
            // Receiver marks follow the same split rules as the sender marks above.
            if (!string.IsNullOrEmpty(receiveMarkes))
            {
                string[] receiveParts = receiveMarkes.Split(',');
                if ((receiveParts.Length >= 3))
                {
                    receiveMark = receiveParts[0];
                    receiveMarkExt = receiveParts[1];
                    receiveMarkExt2 = receiveParts[2];
                }
                else if ((receiveParts.Length == 2))
                {
                    receiveMark = receiveParts[0];
                    receiveMarkExt = receiveParts[1];
                }
                else
                {
                    receiveMark = receiveParts[0];
                }
            }
            
            DRARELOR.KDGJUtil.StandardResultData<DRARELOR.KDGJUtil.KDGJ.DRARELOR.DRARELORRemaikeResult> data = DRARELOR.KDGJPrint.Utilities.Helper.ApiDataAccessHelper.NewGetRemaikeAPI(
                        sendAddress, receiveAddress, sendMark, 
                        sendMarkExt, sendMarkExt2, receiveMark, 
                        receiveMarkExt, receiveMarkExt2
                        );
            if ((data != null))
            {
                res = data.data;
            }
            return res;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDrarelorPrintMarkStr(string sendMarkes, string sendAddress, string receiveMarkes, string receiveAddress)
        {
            DRARELOR.KDGJUtil.KDGJ.DRARELOR.DRARELORRemaikeResult obj = DRARELOR.KDGJPrint.Utilities.Business.PrintBiz.GetDrarelorPrintMark(sendMarkes, sendAddress, receiveMarkes, receiveAddress);
            string res = null;
            if ((obj != null))
            {
                // An empty print_mark falls back to mark.
                if ((string.IsNullOrEmpty(obj.result.print_mark)))
                {
                    res = obj.result.mark;
                }
                else if ((sendMarkes == ",,"))
                {
                    res = obj.result.mark;
                }
                else
                {
                    res = obj.result.print_mark;
                }
            }
            return res;
        }
    }
}
#pragma warning restore 1591
