/*
 * Parameterless callback type for product synchronization, visible only inside its assembly.
 */
namespace MeridianConfigurator {
	internal delegate void SynchronizeProductsHandle();
}
