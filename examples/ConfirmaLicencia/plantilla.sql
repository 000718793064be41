-- The HTML template of the approval mail (parameter PlanEnvApr/PlantConfH); each key is written between two '%'.
INSERT INTO Parametro (ParGrupo, ParClave, ParIndice, ParBlob, ParBlobExt) VALUES ('PlanEnvApr', 'PlantConfH', 0, CAST('<html>
<body>

<p>Estimado/a %Nombre%:</p>
<p>Se ha aprobado su licencia de tipo <b>%TipoLicencia%</b>, del %FechaInicio% al %FechaFin%; se reintegra el %FechaReintegro%.</p>

<p>Observaciones: %Observaciones%</p>
<p>Atentamente,<br/>%Empresa%</p>
</body>
</html>' AS BLOB), 'html');
