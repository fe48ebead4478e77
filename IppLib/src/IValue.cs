using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace IppLib
{
	/// <summary>
	/// Attribute Value Interface. Attributes (objects) implement this interface for serilization.
	/// </summary>
	public interface IValue
	{
		/// <summary>
		/// Serialize attribute value.
		/// </summary>
		/// <returns><see cref="List{T}">A List of Bytes</see></returns>
		List<byte> Serialize();

		/// <summary>
		/// Write the serialized value to a string.
		/// </summary>
		/// <param name="tw"></param>
		void WriteValue(IndentedTextWriter tw);

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		string Value { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the value is enabled.
		/// </summary>
		bool IsEnabled { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the value is selected.
		/// </summary>
		bool IsSelected { get; set; }
	}
}
