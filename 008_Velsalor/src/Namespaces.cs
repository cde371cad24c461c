// Namespaces that the files name only in using lines; no type of theirs is used.
namespace Velsalor.Analysis { }
namespace Velsalor.Devices { }
namespace Velsalor.Ressource { }
namespace Velsalor.Device.Camera.ImageProcessing { }
namespace Velsalor.UI { }
namespace Velsalor.Tracking { }
namespace Velsalor.Measurement { }
namespace Velsalor.Project.Overlay { }
namespace Velsalor.Properties { }
namespace CameraDescription { }
