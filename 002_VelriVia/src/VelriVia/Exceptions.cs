using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;
using System.Runtime;
using System.Runtime.ExceptionServices;

namespace VelriVia
{
	/// <summary>
	/// Base class of EvvoDor Exception hierarchy.
	/// </summary>
	public abstract partial class ElvavelException : Exception
	{
		/// <summary>
		/// This stays null until StatusInformationInternal assigns it. ToString checks this field,
		/// not the StatusInformation property.
		/// </summary>
		private List<IStatusInformation> _StatusInformation;

		private int _Code;
		private int _SystemCode;
		private ErrorCategory _Category;
		private int _Location;
		private string _Report;

		/// <summary>
		/// Code, SystemCode, Category, Location and Report keep their defaults here, so Code is 0.
		/// </summary>
		protected ElvavelException()
			: base(string.Empty)
		{ }

		/// <summary>
		/// An empty string goes to the base, so base.Message is empty. ToString then shows only the
		/// code text, ExceptionMessage and status items.
		/// </summary>
		internal ElvavelException(int code)
			: base(string.Empty)
		{
			InitExceptionLegacyMembers(code);
		}

		internal ElvavelException(int code, string msg)
			: base(msg)
		{
			InitExceptionLegacyMembers(code);
		}

		/// <summary>
		/// Code, system code, category, location and report are all filled from one initializer, in
		/// that order.
		/// </summary>
		internal ElvavelException(IntializeException ie)
			: base(string.Empty)
		{
			InitExceptionLegacyMembers(ie.Code);
			InitEvvoDorExceptionMembers(ie.SystemCode);
			InitContextExceptionMembers(ie.Category);
			InitLocationExceptionMembers(ie.Location);
			InitReportExceptionMembers(ie.Report);
		}
		/// <summary>
		/// The setter is public, so Code can change after construction. ToString and ErrorCode read
		/// the current value.
		/// </summary>
		public int Code
		{
			get { return _Code; }
			set { _Code = value; }
		}

		public int SystemCode
		{
			get { return _SystemCode; }
			set { _SystemCode = value; }
		}

		internal ErrorCategory Category
		{
			get { return _Category; }
			set { _Category = value; }
		}

		internal int Location
		{
			get { return _Location; }
			set { _Location = value; }
		}

		internal string Report
		{
			get { return _Report; }
			set { _Report = value; }
		}

		internal List<IStatusInformation> StatusInformationInternal
		{
			set { _StatusInformation = value; }
		}

		/// <summary>
		/// A new empty list is returned when none was assigned, so items added to it are not kept.
		/// </summary>
		public List<IStatusInformation> StatusInformation
		{
			get { return _StatusInformation ?? new List<IStatusInformation>(); }
		}

		/// <summary>
		/// Message is built from ToString. ToString must therefore read base.Message and never
		/// this.Message, or the two would call each other without end.
		/// </summary>
		public override string Message
		{
			get { return string.Format(Messages.ALL_P1_PLACEHOLDER, this.ToString()); }
		}

		/// <summary>
		/// This replaces Exception.ToString, so the type name and stack trace are not in the
		/// output. The order is optional code text, then the message, then the status items after a
		/// line break.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			string exmsg = string.IsNullOrEmpty(ExceptionMessage) ? base.Message ?? string.Empty : ExceptionMessage;
			
			// A Code outside ErrorCode gets no prefix, and the message appears alone.
			if (Enum.IsDefined(typeof(ErrorCode), Code))
			{
				string msgCode = Messages.GetInternalMsg((ErrorCode)Code);
				// For UNKNOWN_ERRORCODE, SystemCode is looked up in BackOfficeErrorCode and
				// appended. If it is not defined there, the fixed unknown-backoffice text is
				// appended instead.
				if (Code == (int)ErrorCode.UNKNOWN_ERRORCODE)
					msgCode = msgCode + Messages.WHITE_PLUS_WHITE + (Enum.IsDefined(typeof(BackOfficeErrorCode), SystemCode) ? Messages.GetInternalMsg((BackOfficeErrorCode)SystemCode) : Messages.UNKNOWN_BACKOFFICE_ERRORCODE);
				
				sb.Append(msgCode).Append(Messages.WHITE_PLUS_WHITE);
			}
			
			sb.Append(exmsg);

			// A null list and an empty list both add nothing, not even the line break.
			if (this._StatusInformation != null)
			{
				if (this._StatusInformation.Count > 0)
				{
					sb.AppendLine();
					// Items are appended back to back with no separator, so any line ending must
					// come from each item's own ToString.
					foreach (IStatusInformation itm in this._StatusInformation)
						sb.Append(itm.ToString());
				}
			}

			return sb.ToString();
		}
	}

	/// <summary>
	/// Thrown whenever a problem occurs on the server processing user's request.
	/// </summary>
	/// <remarks>
	/// <para>
	/// All exceptions of this type should be handled by the client application and resolved by providing 
	/// alternative better input or retrying operation later.
	/// </para>
	/// </remarks>
	public class PublicServiceException : ElvavelException
	{
		internal PublicServiceException(int code)
			: base(code)
		{ }

		internal PublicServiceException(int code, string msg)
			: base(code, msg)
		{ }

		internal PublicServiceException(IntializeException init)
			: base(init)
		{ }

		protected PublicServiceException()
			: base()
		{ }

		/// <summary>
		/// This never returns an undefined enum value. Any Code not in ErrorCode, including one set
		/// after construction, reads as UNKNOWN_ERRORCODE.
		/// </summary>
		public ErrorCode ErrorCode
		{
			get
			{
				if (Enum.IsDefined(typeof(ErrorCode), Code))
					return (ErrorCode)Code;
				else
					return ErrorCode.UNKNOWN_ERRORCODE;
			}
		}
	}

	/// <summary>
	/// Thrown whenever a problem occurs on the server processing user's request, but cannot be treated by the client application.
	/// </summary>
	/// <remarks>
	/// <para>
	/// All exceptions of this type should either be reported to the user who was trying the operation and agreed 
	/// to report an issue, or re-thrown if the caller code is not the lowest frame being called.
	/// </para>
	/// </remarks>
	public class InternalServiceException : ElvavelException
	{
		internal InternalServiceException(int code)
			: base(code)
		{ }

		internal InternalServiceException(IntializeException init)
			: base(init)
		{ }

		internal InternalServiceException()
			: base()
		{ }
	}

	/// <summary>
	/// Thrown whenever a problem occurs while trying to resolve entitlements. 
	/// </summary>
	/// <remarks>
	/// <para>
	/// Please refert to <see cref="ErrorCode">ErrorCode Enumerator</see> for a
	/// complete list of <see cref="ElvavelException">Evvodor Exception hierarchy</see>
	/// </para>
	/// </remarks>
	public sealed class CalloutException : ElvavelException
	{
		internal CalloutException(int code)
			: base(code)
		{ }

		internal CalloutException(IntializeException init)
			: base(init)
		{ }

		internal CalloutException()
			: base()
		{ }
	}

	/// <summary>
	/// Thrown when an invalid index was provided as parameter for client API. This is a client side error.
	/// </summary>
	public sealed class IndexOutOfBounds : PublicServiceException
	{
		internal IndexOutOfBounds(int code)
			: base(code)
		{ }

		internal IndexOutOfBounds(IntializeException ie)
			: base(ie)
		{ }

		/// <summary>
		/// As on the other sealed service types, the parameterless constructor is private, so every
		/// instance gets a code or an initializer.
		/// </summary>
		private IndexOutOfBounds()
		{ }
	}

	/// <summary>
	/// Thrown whenever EvvoDor does not understand a parameter provided in a message to server.
	/// </summary>
	public sealed class BadParameterException : PublicServiceException
	{
		internal BadParameterException(int code)
			: base(code)
		{ }

		internal BadParameterException(IntializeException ie)
			: base(ie)
		{ }

		private BadParameterException()
		{ }
	}

	/// <summary>
	/// Thrown whenever a problem occurs with the input data
	/// </summary>
	/// <remarks>
	/// Use the ErrorCode property to determine a more specific problem, such as an empty input or corrupt input data.
	/// </remarks>
	public abstract class InputDataException : PublicServiceException
	{
		/// <summary>
		/// Catching InputDataException covers the corrupt, size, insufficient, type and signature
		/// cases at once. Callers tell them apart through ErrorCode.
		/// </summary>
		protected InputDataException() : base() { }

		internal InputDataException(int code)
			: base(code)
		{ }

		internal InputDataException(IntializeException init)
			: base(init)
		{ }
	}

	/// <summary>
	/// Thrown whenever corrupt input data is provided
	/// </summary>
	public sealed class CorruptDataException : InputDataException
	{
		internal CorruptDataException(int code)
			: base(code)
		{ }

		internal CorruptDataException(IntializeException ie)
			: base(ie)
		{ }

		private CorruptDataException()
		{ }
	}

	/// <summary>
	/// Thrown whenever an input buffer is provided that exceeds the client buffer size
	/// </summary>
	public sealed class MaxDataSizeExceededException : InputDataException
	{
		internal MaxDataSizeExceededException(int code)
			: base(code)
		{ }

		internal MaxDataSizeExceededException(IntializeException ie)
			: base(ie)
		{ }

		private MaxDataSizeExceededException()
		{ }
	}

	/// <summary>
	/// Thrown whenever an input buffer is provided that is insufficient
	/// </summary>
	public sealed class InsufficientDataException : InputDataException
	{
		internal InsufficientDataException(int code)
			: base(code)
		{ }

		internal InsufficientDataException(IntializeException ie)
			: base(ie)
		{ }

		private InsufficientDataException()
		{ }
	}

	/// <summary>
	/// Thrown whenever the type of the input data doesn't match the expected type
	/// </summary>
	public sealed class InputTypeMismatchException : InputDataException
	{
		internal InputTypeMismatchException(int code)
			: base(code)
		{ }

		internal InputTypeMismatchException(IntializeException ie)
			: base(ie)
		{ }

		private InputTypeMismatchException()
		{ }
	}

	/// <summary>
	/// Thrown whenever the signature of the input data is invalid
	/// </summary>
	public sealed class InvalidSignatureException : InputDataException
	{
		internal InvalidSignatureException(int code)
			: base(code)
		{ }

		internal InvalidSignatureException(IntializeException ie)
			: base(ie)
		{ }

		private InvalidSignatureException()
		{ }
	}

	/// <summary>
	/// Thrown whenever server returns an error and provides client with server error code.
	/// </summary>
	public sealed class ServerErrorResponseException : PublicServiceException
	{
		internal ServerErrorResponseException(int code)
			: base(code)
		{ }

		internal ServerErrorResponseException(IntializeException ie)
			: base(ie)
		{ }

		private ServerErrorResponseException()
		{ }
	}

	/// <summary>
	/// Thrown whenever server returns response types that are not understood by client.
	/// </summary>
	public sealed class ServerInvalidMessageTypeException : PublicServiceException
	{
		internal ServerInvalidMessageTypeException(int code)
			: base(code)
		{ }

		internal ServerInvalidMessageTypeException(IntializeException ie)
			: base(ie)
		{ }

		private ServerInvalidMessageTypeException()
		{ }
	}
	/// <summary>
	/// This type is abstract, so it is only thrown as a subclass such as
	/// PlatformNotEnabledException.
	/// </summary>
	public abstract class VendorKeysException : PublicServiceException
	{
		protected VendorKeysException()
			: base()
		{ }

		internal VendorKeysException(int code)
			: base(code)
		{ }

		internal VendorKeysException(IntializeException init)
			: base(init)
		{ }
	}

	/// <summary>
	/// Thrown when product does not support an operation required by the client.
	/// </summary>
    public sealed class PlatformNotEnabledException : VendorKeysException
	{
		internal PlatformNotEnabledException(int code)
			: base(code)
		{ }

		internal PlatformNotEnabledException(IntializeException ie)
			: base(ie)
		{ }

		private PlatformNotEnabledException()
		{ }
	}
}
