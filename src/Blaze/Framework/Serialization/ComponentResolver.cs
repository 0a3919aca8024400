/*
 * Contract for reading and writing one Component type as an XML element. Subclasses name the
 * element and the target type and implement both directions.
 */
using System;
using System.Xml;

using UnityEngine;

namespace Blaze.Framework.Serialization
{
	public abstract class ComponentResolver
	{
		public abstract string ElementName { get; }
		public abstract Type TargetType { get; }

		public abstract void Deserialize(Component component, XmlReader reader, DeserializationContext context);
		public abstract void Serialize(Component component, XmlWriter writer, SerializationContext context);
	}
}
