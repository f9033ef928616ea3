using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	/// <summary>
	/// Maps a licence client status code to the application's status code.
	/// </summary>
	public interface IFlexeraMessageStatusCodeToAiMessageStatusCodeMapper : IPropertyMapper<MessageStatusCode, AiMessageStatusCode>
	{
	}
}
