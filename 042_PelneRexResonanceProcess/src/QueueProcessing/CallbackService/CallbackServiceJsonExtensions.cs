/*
 * Builds a System.Text.Json contract modifier that gives a base type, and each type assignable to
 * it, polymorphism settings copied from a template options object.
 */
using System.Text.Json.Serialization.Metadata;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    public static class CallbackServiceJsonExtensions
    {
        public static Action<JsonTypeInfo> AddPolymorphismOptions(this Type baseType, JsonPolymorphismOptions options)
        {
            return typeInfo =>
            {
                // The sealed check runs inside the returned delegate, so it throws on the first
                // type the resolver passes in, not when this method is called.
                if (baseType.IsSealed)
                {
                    throw new ArgumentException("Cannot add JsonPolymorphismOptions to sealed base type " + baseType.FullName);
                }

                // Types outside the hierarchy keep their default contract.
                if (!typeInfo.Type.IsAssignableTo(baseType))
                {
                    return;
                }

                // A fresh options object per type keeps the types from sharing one DerivedTypes
                // list.
                typeInfo.PolymorphismOptions = new JsonPolymorphismOptions()
                {
                    IgnoreUnrecognizedTypeDiscriminators = options.IgnoreUnrecognizedTypeDiscriminators,
                    TypeDiscriminatorPropertyName = options.TypeDiscriminatorPropertyName,
                    UnknownDerivedTypeHandling = options.UnknownDerivedTypeHandling
                };

                // Using DerivedTypes list to initialize JsonPolymorphismOptions
                // leads to contract customization check failing for assignability.
                // Avoid by adding types manually.
                foreach (var derivedType in options.DerivedTypes.Where(t => !t.DerivedType.IsAbstract && t.DerivedType.IsAssignableTo(typeInfo.Type)))
                {
                    // Example: with base Animal and derived Dog and Cat, Dog's options keep only
                    // entries assignable to Dog, so Cat is left out. Abstract entries are always
                    // skipped.
                    typeInfo.PolymorphismOptions.DerivedTypes.Add(derivedType);
                }
            };
        }
    }
}
