// Namespaces that the files name only in using lines; no type of theirs is used.
namespace Velsalor.Analysis { }
namespace Velsalor.Devices { }
namespace Velsalor.Ressource { }
namespace Velsalor.Device.Camera.ImageProcessing { }
namespace Velsalor.UI { }
namespace Velsalor.Properties { }
namespace CameraDescription { }
namespace Global { }
namespace Device { }
