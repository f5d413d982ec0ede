/*
 * Links this process to a peer process through two shared-memory mailboxes. A read thread blocks
 * on one mailbox, picks an action from each incoming string list's length, calls OnAuth or OnScan,
 * and queues a reply. A write thread drains a size-capped bag of outgoing lists into the other
 * mailbox, woken by an AutoResetEvent. Both threads start in the constructor and run until Dispose
 * aborts them.
 */
using System;
using NewLife;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DRARELOR.Scan.ClientData.Devices
{
    class DrarelorDll : IDisposable
    {
        /// <summary>
        /// Each direction has its own mailbox with a 4096-byte slot, so a message that serializes
        /// larger than that cannot be sent.
        /// </summary>
        private readonly ProcessMailBox _reader;
        private readonly ProcessMailBox _writer;

        public SingleMessageHandler OnScan;
        public DeviceAuthorizationHandler OnAuth;

        private readonly Thread _threadRead;
        private readonly Thread _threadWrite;

        private readonly ConcurrentBag<List<string>> cbList = new ConcurrentBag<List<string>>();

        /// <summary>
        /// Auto-reset and sticky until consumed, so a Set that happens before WriteLoop reaches
        /// WaitOne is not lost.
        /// </summary>
        private AutoResetEvent _event = new AutoResetEvent(false);

        public DrarelorDll()
        {
            _reader = new ProcessMailBox(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-342305078 ^ -342236128), 4096);
            _writer = new ProcessMailBox(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-377481390 ^ -377412520), 4096);
            // Threads are foreground by default, so they keep the process alive until Dispose
            // aborts them.
            _threadRead = new Thread(ReadLoop);
            _threadWrite = new Thread(WriteLoop);

            if (_threadWrite != null)
                _threadWrite.Start();
            if (_threadRead != null)
                _threadRead.Start();
        }

        /// <summary>
        /// Stops both loops before disposing the mailboxes and event they block on; one try covers
        /// every step, so a failure is logged and the remaining steps are skipped.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_threadRead != null)
                {
                    _threadRead.Abort();
                }
                if (_threadWrite != null)
                {
                    _threadWrite.Abort();
                }
                ((object)_reader as IDisposable)?.Dispose();
                ((object)_writer as IDisposable)?.Dispose();
                _event.Close();
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Builds a four-element reply: a fixed first element, the code, the flag as "True" or
        /// "False", and the message; null text becomes "" so no element is null.
        /// </summary>
        public void WriteSingleStatus(string strcode, bool zt, string msg)
        {
            if (string.IsNullOrEmpty(strcode))
                strcode = "";
            if (string.IsNullOrEmpty(msg))
                msg = "";
            List<string> list = new List<string>
            {
                SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1801734791 ^ 1801741767),
                strcode,
                zt.ToString(),
                msg
			};
			AddToWriteQueue(list);
		}

		public void WriteDeviceAuthorizationStatus(bool status)
		{
			List<string> list = new List<string>
			{
				SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-689497044 ^ -689476444),
				status.ToString()
			};
			AddToWriteQueue(list);
		}

		public void WriteBillCodeRegularExpress(string regularExpress)
		{
			List<string> list = new List<string>
			{
				SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1234203343 ^ 1234197985),
				regularExpress
			};
			AddToWriteQueue(list);
		}

		public void WriteFrmOrder(string order)
		{
			List<string> list = new List<string>
			{
				SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-984461651 ^ -984449271),
				order
			};
			AddToWriteQueue(list);
		}

		/// <summary>
		/// Drops one arbitrary item once the bag holds more than 100, so with one caller the count
		/// goes 101 → 100 → 101 and never grows past that.
		/// </summary>
		private void AddToWriteQueue(List<string> list)
        {
            if (this.cbList.Count > 100)
            {
                List<string> dropped;
                cbList.TryTake(out dropped);
            }
            cbList.Add(list);
            _event.Set();
        }

        /// <summary>
        /// Mailbox Write blocks until the peer has read the previous message; a Write that throws,
        /// for example on a payload over 4096 bytes, is logged and that message is not retried,
        /// since it was already taken from the bag.
        /// </summary>
        private void WriteLoop()
        {
            while (true)
            {
                try
                {
                    if (cbList != null && cbList.Count > 0)
                    {
                        List<string> data;
                        if (cbList.TryTake(out data))
                        {
                            _writer.Write(data);
                        }
                    }
                    else
                    {
                        // Reached only when the bag looked empty; an add that races the Count
                        // check leaves the event set, so WaitOne returns at once.
                        _event.WaitOne();
                    }
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    NewLife.Log.XTrace.WriteException(ex);
                }
            }
            NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1259397350 ^ -1259459542));
        }

        /// <summary>
        /// Length 4 calls OnAuth with the first three elements, 2 calls OnScan with weight 0.0, 3
        /// parses the middle element as the weight, and any other length is ignored; scan handling
        /// always queues a status reply keyed by the first element.
        /// </summary>
        private void ReadLoop()
        {
            while (true)
            {
                try
                {
                    // A payload that deserializes to a string or string[] fails this cast; the
                    // exception is logged below and the loop reads again.
                    List<string> list = (List<string>)_reader.Read();

                    if (list == null)
                    {
                        return;
                    }

                    if (list.Count != 1)
                    {
                        if (list.Count == 4)
                        {
                            try
                            {
                                // Only a throwing OnAuth queues a reply from this method; a
                                // successful call queues nothing here.
                                this.OnAuth?.Invoke(list[0], list[1], list[2]);
                            }
                            catch (Exception)
                            {
                                WriteDeviceAuthorizationStatus(false);
                                continue;
                            }
                        }
                        else if (list.Count == 2)
                        {
                            var strcode = list[0];
                            try
                            {
                                this.OnScan?.Invoke(list[0], 0.0, list[1]);
                                WriteSingleStatus(strcode, true, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1307726240 ^ 1307735047));
                                continue;
                            }
                            catch (Exception ex)
                            {
                                WriteSingleStatus(strcode, false, ex.Message);
                                continue;
                            }
                        }
                        else if (list.Count == 3)
                        {
                            var strcode = list[0];
                            try
                            {
                                this.OnScan?.Invoke(list[0], list[1].ToDouble(), list[2]);
                                WriteSingleStatus(strcode, true, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-514126230 ^ -514118670));
                                continue;
                            }
                            catch (Exception ex)
                            {
                                WriteSingleStatus(strcode, false, ex.Message);
                                continue;
                            }

                        }
                    }
                    continue;
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    NewLife.Log.XTrace.WriteException(ex);
                }
            }
            NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-429322328 ^ -429376274));
        }
    }
}
