/*
 * Implements both ends of a Binder interface for a scanner service. On the service side, the
 * abstract stub receives transactions in OnTransact, checks the interface token, unpacks the
 * arguments and calls abstract methods that a concrete service overrides. On the client side,
 * Proxy writes the same token, transaction code and arguments into a Parcel and sends them through
 * remote.Transact. AsInterface picks between the two: it returns an object in the same process
 * directly and wraps a remote binder in a Proxy. The transaction codes, and the order in which
 * Proxy writes values and the stub reads them, must match.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace Com.Zenvotra.Scanner
{
	public abstract class IScanInterfaceStub : Android.OS.Binder, Android.OS.IInterface, Android.Runtime.IJavaObject, System.IDisposable, IScanInterface
	{
		const string descriptor = "com.zenvotra.scanner.IScanInterface";
		internal const int TransactionSendKeyEvent = 1;
		internal const int TransactionScan = 2;
		internal const int TransactionStop = 3;
		internal const int TransactionGetScannerModel = 4;

		public abstract void SendKeyEvent(Android.Views.KeyEvent key);
		public abstract void Scan();
		public abstract void Stop();
		public abstract int GetScannerModel();

		public IScanInterfaceStub()
		{
			// Registering this object under the descriptor is what lets QueryLocalInterface return
			// it within the same process.
			this.AttachInterface(this, descriptor);
		}

		public static IScanInterface AsInterface(Android.OS.IBinder obj)
		{
			if ((obj == null))
			{
				return null;
			}
			// Only a binder living in this process yields a local interface; for a remote binder
			// this is null.
			Android.OS.IInterface iin = obj.QueryLocalInterface(descriptor);
			if (((iin != null) && (iin is IScanInterface)))
			{
				return ((IScanInterface)iin);
			}
			return new IScanInterfaceStub.Proxy(obj);
		}

		public Android.OS.IBinder AsBinder()
		{
			return this;
		}

		protected override bool OnTransact(int code, Android.OS.Parcel data, Android.OS.Parcel reply, int flags)
		{
			switch (code)
			{
				// The descriptor query is answered without EnforceInterface, since the caller
				// sends no token for it.
				case Android.OS.Binder.InterfaceTransaction:
					{
						reply.WriteString(descriptor);
						return true;
					}
				case TransactionSendKeyEvent:
					{
						data.EnforceInterface(descriptor);
						Android.Views.KeyEvent _arg0;
						// A leading int marks presence: 0 gives a null key, and any other value
						// means a KeyEvent follows, matching Proxy's 1 or 0.
						_arg0 = (0 != data.ReadInt()) ? ((Android.Views.KeyEvent)(Android.Views.KeyEvent.Creator.CreateFromParcel(data))) : null;
						this.SendKeyEvent(_arg0);
						reply.WriteNoException();
						return true;
					}
				case TransactionScan:
					{
						data.EnforceInterface(descriptor);
						this.Scan();
						reply.WriteNoException();
						return true;
					}
				case TransactionStop:
					{
						data.EnforceInterface(descriptor);
						this.Stop();
						reply.WriteNoException();
						return true;
					}
				case TransactionGetScannerModel:
					{
						data.EnforceInterface(descriptor);
						int _result = this.GetScannerModel();
						// The no-exception header must come before the result, because the
						// caller's ReadException consumes it before ReadInt.
						reply.WriteNoException();
						reply.WriteInt(_result);
						return true;
					}
			}
			// Codes not handled here fall through to the base Binder handling.
			return base.OnTransact(code, data, reply, flags);
		}

		public class Proxy : Java.Lang.Object, IScanInterface
		{

			private Android.OS.IBinder remote;

			public Proxy(Android.OS.IBinder remote)
			{
				this.remote = remote;
			}

			public Android.OS.IBinder AsBinder()
			{
				return remote;
			}

			public string GetInterfaceDescriptor()
			{
				return IScanInterfaceStub.descriptor;
			}
			public void SendKeyEvent(Android.Views.KeyEvent key)
			{
				Android.OS.Parcel _data = Android.OS.Parcel.Obtain();
				Android.OS.Parcel _reply = Android.OS.Parcel.Obtain();
				try
				{
					_data.WriteInterfaceToken(IScanInterfaceStub.descriptor);
					if ((key != null))
					{
						_data.WriteInt(1);
						key.WriteToParcel(_data, 0);
					}
					else
					{
						_data.WriteInt(0);
					}
					remote.Transact(IScanInterfaceStub.TransactionSendKeyEvent, _data, _reply, 0);
					// This rethrows on the client any exception the service wrote into the reply.
					_reply.ReadException();
				}
				finally
				{
					// Recycling in finally returns both parcels to the pool even when Transact or
					// ReadException throws.
					_reply.Recycle();
					_data.Recycle();
				}
			}

			public void Scan()
			{
				Android.OS.Parcel _data = Android.OS.Parcel.Obtain();
				Android.OS.Parcel _reply = Android.OS.Parcel.Obtain();
				try
				{
					_data.WriteInterfaceToken(IScanInterfaceStub.descriptor);
					remote.Transact(IScanInterfaceStub.TransactionScan, _data, _reply, 0);
					_reply.ReadException();
				}
				finally
				{
					_reply.Recycle();
					_data.Recycle();
				}
			}

			public void Stop()
			{
				Android.OS.Parcel _data = Android.OS.Parcel.Obtain();
				Android.OS.Parcel _reply = Android.OS.Parcel.Obtain();
				try
				{
					_data.WriteInterfaceToken(IScanInterfaceStub.descriptor);
					remote.Transact(IScanInterfaceStub.TransactionStop, _data, _reply, 0);
					_reply.ReadException();
				}
				finally
				{
					_reply.Recycle();
					_data.Recycle();
				}
			}

			public int GetScannerModel()
			{
				Android.OS.Parcel _data = Android.OS.Parcel.Obtain();
				Android.OS.Parcel _reply = Android.OS.Parcel.Obtain();
				int _result = 0;
				try
				{
					_data.WriteInterfaceToken(IScanInterfaceStub.descriptor);
					remote.Transact(IScanInterfaceStub.TransactionGetScannerModel, _data, _reply, 0);
					_reply.ReadException();
					_result = _reply.ReadInt();
				}
				finally
				{
					_reply.Recycle();
					_data.Recycle();
				}
				return _result;
			}
		}
	}
}
