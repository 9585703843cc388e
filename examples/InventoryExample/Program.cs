using System;
using System.Threading;
using InventoryLib.Common;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

// Takes the inventory of this machine and prints it as JSON; the log goes to standard error.
using (var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole(options => options.LogToStandardErrorThreshold = LogLevel.Trace)))
{
    var data = await new Inventory(loggerFactory.CreateLogger<Inventory>()).DoInventoryAsync(CancellationToken.None);
    Console.WriteLine(JsonConvert.SerializeObject(data, Formatting.Indented));
}
