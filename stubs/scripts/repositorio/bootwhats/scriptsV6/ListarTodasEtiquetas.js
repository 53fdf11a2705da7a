// Stand-in for the label listing (ContaWhatsApp01.ListarTodasEtiquetas): the program decodes the result
// twice, so the script gives the labels as JSON text: [{id, name, colorIndex, count}].
JSON.stringify(WPP.labels.getAllLabels());
