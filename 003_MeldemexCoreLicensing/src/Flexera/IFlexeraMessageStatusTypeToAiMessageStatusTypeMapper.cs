using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	/// <summary>
	/// Maps a licence client status type to the application's status type.
	/// </summary>
	public interface IFlexeraMessageStatusTypeToAiMessageStatusTypeMapper : IPropertyMapper<MessageStatusType, AiMessageStatusType>
	{
	}
}
