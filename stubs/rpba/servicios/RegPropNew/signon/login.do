<!-- Stand-in for the registry application's services page (https://servicios.rpba.gov.ar/RegPropNew/signon/login.do). -->
<!DOCTYPE html>
<html><head><meta charset="utf-8"><title>Registro de la Propiedad</title></head>
<body>
<h1>Registro de la Propiedad</h1>
<table id="servicios"><tbody>
<tr><td><span><a href="#">Consulta de solicitudes</a></span></td></tr>
<tr><td><span><a href="#">Pagos</a></span></td></tr>
<tr><td><span><a href="#">Descargas</a></span></td></tr>
<tr><td><span><a href="#">Casillero</a></span></td></tr>
<tr><td><span><a href="#">Mesa de entradas</a></span></td></tr>
<tr><td><span><a href="#">Reingresos</a></span></td></tr>
<tr><td><span><a href="/RegPropNew/solicitudes/">Solicitudes con firma digital</a></span></td></tr>
<tr><td><span><a href="#">Salir</a></span></td></tr>
</tbody></table>
</body></html>
