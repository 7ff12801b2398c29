using Xunit;

// El complemento guarda su estado en estáticos (Configuracion, PluginUtils, la escena abierta): las pruebas van de una en una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
